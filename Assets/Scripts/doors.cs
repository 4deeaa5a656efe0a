/*
 * A missile-tagged trigger opens the door through the parent's doors1 animation, with sound and a
 * one-second particle burst. able blocks retriggering until reset, six seconds later, plays doors2
 * and clears it.
 */
using UnityEngine;
using System.Collections;

public class doors : MonoBehaviour {
	public bool able;

	public GameObject parent;
	
	
	public ParticleSystem p;
	
	public virtual IEnumerator OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="missile" && !able){
			GetComponent<AudioSource>().Play();
			parent.GetComponent<Animation>().CrossFade("doors1");
			able=true;
			StartCoroutine(reset());
			p.Play();
			yield return new WaitForSeconds(1);
			p.Stop();
		}
	}
	
	public virtual IEnumerator reset () {
		yield return new WaitForSeconds(6);
		GetComponent<AudioSource>().Play();
		parent.GetComponent<Animation>().CrossFade("doors2");
		able=false;
	}
	
	public virtual void Main() {
	}
}
