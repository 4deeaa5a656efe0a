/*
 * Starts the cyclopsnav2 front-attack coroutine each time an object tagged Player enters this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class attackfront : MonoBehaviour {
	
	public cyclopsnav2 otherscript;
	public bool once;
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		if(other.gameObject.tag=="Player")
			StartCoroutine( otherscript.goattackfront());
		
	}
}
