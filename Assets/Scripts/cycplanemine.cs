/*
 * Drops three mines, half a second apart, at this object's pose when the player enters its trigger
 * while plane is visible.
 */
using UnityEngine;
using System.Collections;

public class cycplanemine : MonoBehaviour {
	public bool once;
	public GameObject themine;
	public GameObject plane;
	
	public IEnumerator mine(){
		// once is cleared only in this branch, after all three spawns.
		if(plane.renderer.enabled){
			print ("mine");		
			Instantiate (themine, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.5f);			
			Instantiate (themine, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.5f);			
			Instantiate (themine, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.5f);
		once=false;
		}
	
	}
	public void OnTriggerEnter( Collider other ) {
		// once blocks new triggers while a drop is in progress.
		if (other.gameObject.tag != "Player" || once ) return;	
		once=true;
		StartCoroutine(mine());
	}
	
	public void Main () {
	
	}
}
