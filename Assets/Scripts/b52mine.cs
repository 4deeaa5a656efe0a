/*
 * Launches a mine that turns to face the Player on wake, gets one forward push on start, and
 * destroys itself ten seconds later.
 */
using UnityEngine;

[System.Serializable]
public class b52mine : MonoBehaviour {
	
	public GameObject target;
	
	public virtual void  Awake (){
		target=GameObject.FindWithTag ("Player");
		transform.LookAt(target.transform.position);
	}
	
	public virtual void  Start (){
		
		Invoke("destro",10f);
		
		// A single relative push along local z, given after Awake has aimed the mine, sends it
		// toward where the Player was.
		rigidbody.AddRelativeForce(0,0,10000);
	}
	
	public virtual void  destro (){
		Object.Destroy(gameObject);
	}
}
