/*
 * A Player entering the trigger enables spmaster.dpad, stores it as 1 in PlayerPrefs, switches bg
 * to mat2 and plays a sound.
 */
using UnityEngine;

public class dpad : MonoBehaviour {
	
	public Material mat1;
	public Material mat2;
	public GameObject bg;
	
	public virtual void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="Player" ){
			GetComponent<AudioSource>().Play();
			spmaster.dpad=true;
			bg.GetComponent<Renderer>().material=mat2;
			PlayerPrefs.SetInt("dpad", 1);
			print("dpad is now true");
		}
	}	public virtual void Main() {
	}
}
