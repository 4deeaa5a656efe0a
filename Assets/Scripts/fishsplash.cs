/*
 * When the object enters a floor trigger, plays both particle systems for three seconds. able
 * stays set during that time, so further floor contacts start no new splash until the effect
 * stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class fishsplash : MonoBehaviour {
	public bool able;
	public ParticleSystem part;
	public ParticleSystem splasher;
	public fishsplash() { }
	public void OnTriggerEnter( Collider other) {
		if (other.gameObject.tag == "floor") {
			if (!able) {
				StartCoroutine(splash());
				able = true;
			} //end if
		} //end if for floor
	} //function
	public IEnumerator splash() {
		print("splash");
		splasher.Play();
		part.Play();
		yield return new WaitForSeconds(3);
		splasher.Stop();
		part.Stop();
		able = false;
	}
	public void Main() {
	}
} //class
