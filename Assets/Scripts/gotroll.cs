/*
 * After a random delay of 0 to 3 whole seconds, sets both movement clips to speed sp, plays idle,
 * then step, and switches to leftright 1.2 s later. Only the first Player contact roars, at a
 * random pitch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class gotroll : MonoBehaviour {
	public GameObject troll;
	public float sp;
	public bool once;
	public gotroll() {
		this.sp = 0.8f;
	}
	public IEnumerator Start() {
		yield return new WaitForSeconds(UnityEngine.Random.Range(0, 4));
		troll.animation["step"].speed = this.sp;
		troll.animation["leftright"].speed = this.sp;
		troll.animation.Play("idle");
		StartCoroutine(go());
	}
	public void OnTriggerEnter( Collider other) {
		if (other.gameObject.tag == "Player") {
			if (!once) {
				once = true;
				audio.pitch = UnityEngine.Random.Range(0.8f, 1f);
				audio.Play();
				print("roar");
			} //end if
		} //end if
	} //function
	public IEnumerator go() {
		troll.animation.Play("step");
		yield return new WaitForSeconds(1.2f);
		troll.animation.Play("leftright");
	}
	public void Main() {
	}
} //class
