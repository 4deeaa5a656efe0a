/*
 * Counts missile hits on an enemy plane, with a short spark burst for each. Past hitlimit, die
 * counts a kill, spawns two explosions, hides plane and prop, and starts the reset coroutine;
 * eight seconds later it shows them again.
 */
using UnityEngine;
using System.Collections;

public class enemyplanedie : MonoBehaviour {

	public float hitlimit;
	public float h;
	public GameObject prop;
	public GameObject plane;
	public GameObject xplo;
	public GameObject xplo2;
	
	public resetplane reset;
	
	public bool able;
	
	public ParticleSystem part;
	
	public virtual IEnumerator sparks () {
		part.Play();
		yield return new WaitForSeconds(.5f);
		part.Stop();	
	}
		
	public virtual void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="missile" && !able){
			h=h+1;
			StartCoroutine(sparks());
			
			
		
			// The hit count must exceed hitlimit, so a hitlimit of 3 needs a fourth hit.
			if(h>hitlimit){
				h=0;
				if(plane.GetComponent<Renderer>().enabled)
				StartCoroutine(die());
			}
		}
	}
	
	public virtual IEnumerator die() {
		spmaster.enemykill=spmaster.enemykill+1;
		print("enemy plane die");
		// While able is set, missiles are ignored until the plane reappears.
		able=true;
		Instantiate(xplo, transform.position, transform.rotation);		
		Instantiate(xplo2, plane.transform.position, transform.rotation);

		plane.GetComponent<Renderer>().enabled=false;
		prop.GetComponent<Renderer>().enabled=false;
		StartCoroutine(reset.goreset());
		yield return new WaitForSeconds(8);
		plane.GetComponent<Renderer>().enabled=true;
		prop.GetComponent<Renderer>().enabled=true;
		able=false;
	}
	public virtual void Main() {
	}
}
