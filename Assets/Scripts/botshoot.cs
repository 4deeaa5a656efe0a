/*
 * Calls shoot when the Player enters, stays in or leaves this trigger, through two gates. once
 * blocks further calls until delay ends, about four frames plus one second later. onceonce is set
 * by shoot and cleared only when attackreset runs ten seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class botshoot : MonoBehaviour {
	
	public Rigidbody  projectile;
	public bool onceonce;
	public bool once;
	public heli1 other;
	
	public virtual void  shoot (){
		
		// Only the first call in any ten-second window sets onceonce and schedules attackreset;
		// later calls in that window do nothing.
		if(!onceonce){
			
			onceonce=true;
			Invoke("attackreset",10);
			
		}
		
	}
	
	public virtual void  attackreset (){
		onceonce=false;
		
	}
	
	/// <summary>
	/// Four single-frame yields and then one second, so once stays set for roughly one second plus
	/// four frames.
	/// </summary>
	public virtual IEnumerator delay (){
		
		yield return null;
		yield return null;
		yield return null;
		yield return null;
	
		yield return new WaitForSeconds(1);
		once=false;
	}

	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		// All three handlers share the once gate, so an enter, stay and exit in quick succession
		// call shoot only once.
		if(other.gameObject.CompareTag("Player"))
		if(!once){
			print("shoot player");
			shoot();
			once=true;
			StartCoroutine(delay());
		}
		
		
	}
	
	public virtual void  OnTriggerStay ( Collider other  ){
		
		
		if(other.gameObject.CompareTag("Player"))
		if(!once){
			print("shoot player");
			shoot();
			once=true;
			
			StartCoroutine(delay());
		}
		
	}
	
	public virtual void  OnTriggerExit ( Collider other  ){
		
		if(other.gameObject.CompareTag("Player"))
		if(!once){
			
			print("shoot player");
			
			shoot();
			once=true;
			
			StartCoroutine(delay());
		}
		
		
	}
}
