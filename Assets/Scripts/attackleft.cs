/*
 * While an object tagged Player stays in this trigger, starts the cyclopsnav2 left-attack
 * coroutine once per physics step.
 */
using UnityEngine;

[System.Serializable]
public class attackleft : MonoBehaviour {
	
	public cyclopsnav2 otherscript;
	public bool once;
	
	public virtual void  OnTriggerStay ( Collider other  ){
		
		if(other.gameObject.tag=="Player")
			StartCoroutine( otherscript.goattackleft());
		
	}
}
