/*
 * Ends the level when the Player touches this trigger. The player object is destroyed, this object
 * switches to mat and plays its sound, and one second later scene skybattleslevel11 loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cyclopslevel : MonoBehaviour {
	
	public bool able;
	public bool once;
	public string level;
	public float xx;
	
	public float os;
	public Material mat;
	
	public cyclopslevel(){
		xx=0.475f;
	}
	
	public virtual void  Awake (){
		
	}

	public virtual void  Start (){
		
		
		
		able=true;
	}
	
	
	
	public virtual IEnumerator loady (){
		
	
		renderer.material=mat;
		
		audio.Play();
		
		yield return new WaitForSeconds(1);
		Application.LoadLevel(level);
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		if(other.gameObject.tag=="Player"){
			
			level="skybattleslevel11";
			// level is assigned here, so any value set in the inspector is replaced before loady
			// reads it.
			Object.Destroy(other.gameObject);
			StartCoroutine(loady());
			
		}
	}
}
