/*
 * On each physics step, casts a ray along the object's forward direction; when a hit lies within 5
 * units, it zeroes the velocity and pushes the body backward.
 */
using UnityEngine;

[System.Serializable]
public class collstopplane : MonoBehaviour {
	
	public float dist;
	public float offset;
	public float t;
	public float dir;
	public Transform  myt;
	
	public bool ishit;
	public LayerMask layerm;
	
	public float rotoy;
	
	public bool  able=true;
	
	public virtual void  Awake (){
		
		
		myt=transform;
		
		able=true;
		
	
	}
	
	public virtual void  FixedUpdate (){
		
		RaycastHit rh;
		
		
		// The 0.1 factor on the direction does not shorten the ray, which has no length limit
		// here; only the hit distance is tested.
		if(Physics.Raycast(myt.position,myt.forward *0.1f,out rh)){
			
			ishit=true;
			dist=rh.distance;
			
			
			if(dist<5){
				
				rigidbody.velocity=Vector3.zero;
				
				rigidbody.AddRelativeForce(0,0,-100);
				
			
			}
			
		}
		
		
	}
	
}
