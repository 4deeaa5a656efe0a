/*
 * Counts missile trigger hits and flashes lt's light for two frames on each hit. The fourth hit
 * resets the count and runs destro, which plays the explosion and sound and hides or disables the
 * parts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class airshiphits : MonoBehaviour {

	public GameObject go1;
	public GameObject lt;
	public GameObject go2;
	public GameObject go3;
	public GameObject go4;
	public GameObject xplo;
	public int hits;

	public virtual void Awake(){
		// The explosion waits at local y 999 until destro brings it into view.
		var pos=xplo.transform.localPosition;pos.y=999;xplo.transform.localPosition=pos;
	}
	public virtual void Start(){

	}

	public virtual void OnTriggerEnter ( Collider other ){
			if (other.gameObject.tag == "missile") {
						StartCoroutine(lit());	
			hits+=1;
			// Hits 1 to 3 pass, and the fourth makes hits 4, which triggers destro.
			if(hits>3)
			{
				hits=0;
				destro();
			}
			}
			}
	public virtual void destro(){
		var pos=xplo.transform.localPosition;pos.y=-1.242009f;xplo.transform.localPosition=pos;
		xplo.animation.Play();
		audio.Play();
		go1.renderer.enabled=false;
		go1.collider.enabled=false;
		
		go2.collider.enabled=false;
		go3.renderer.enabled=false;
		go3.collider.enabled=false;

		go4.renderer.enabled=false;
	}
	
	public virtual IEnumerator  lit (){
		lt.light.enabled=true;
		yield return null;
		yield return null;
		lt.light.enabled=false;
	}
}
