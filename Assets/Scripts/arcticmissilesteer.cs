/*
 * Points the object straight at target on every physics step, snapping to face it with no easing
 * between orientations.
 */
using UnityEngine;

[System.Serializable]
public class arcticmissilesteer : MonoBehaviour {
	
	public Transform target;
	public float damping;
	public bool smooth;
	
	public arcticmissilesteer(){
		damping=6f;
		smooth=true;
	}
	
	public virtual void  FixedUpdate (){
		transform.LookAt(target);
	}
	public virtual void  Start (){
		
	}
}
