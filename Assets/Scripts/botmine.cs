/*
 * The mine coroutine logs a message, waits two seconds, then clears once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class botmine : MonoBehaviour {
	
	public bool once;
	public GameObject themine;
	
	public virtual IEnumerator mine (){
		print("mine");
	
		yield return new WaitForSeconds(2);
		once=false;
	}
}
