/*
 * Animates a sweeping laser. On each physics step it swings the pitch between -10 and 40 degrees
 * and, while able is on, stretches its z scale to the raycast hit distance. Main schedules check
 * every three seconds; check flips able, restoring width and height and starting the sound when
 * on, and stopping the sound when off.
 */
using UnityEngine;

[System.Serializable]
public class cyclaserline2 : MonoBehaviour {
	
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
	
	public virtual void  check (){
		
		
		able=!able;
		
		
		if(able){
			
			Vector3 scale=myt.localScale;
			scale.x=0.00469f;
			scale.y=0.0892f;
			myt.localScale=scale;
			
			audio.Play();
		}
		
		
		else
			audio.Stop();
		
	}
	
	public virtual void  FixedUpdate (){
		
		
		// PingPong over time times 0.5 goes from 0 to 1 and back every four seconds; times 50
		// minus 10 gives a range of -10 to 40.
		rotoy=-10+Mathf.PingPong( Time.time * 0.5f , 1)*50;
		Vector3 angles=myt.localEulerAngles;
		angles.x=rotoy;
		myt.localEulerAngles=angles;
		
		
		if(able){
			
			Vector3 scale=myt.localScale;
			// The length uses dist from the previous step's raycast, so it trails the hit by one
			// physics step.
			scale.z=dist;
			myt.localScale=scale;
			
			t+=dir * Time.deltaTime;
			
			RaycastHit rh;
			
			if(Physics.Raycast(transform.position,transform.forward,out rh)){
				
				
				
				ishit=true;
				
				// The hit distance is scaled by offset and 0.85 to give the length; e.g. distance
				// 100 with offset 1 gives 85.
				dist=rh.distance *offset *0.85f;
				
				
				// A hit on an object tagged stay clears ishit, and the block below then resets the
				// z scale to 1.
				if(rh.transform.gameObject.tag=="stay")
					ishit=false;
				
			}
			
			
			Debug.DrawLine(transform.position,rh.point);
			
		}
		
		if(!able)
			myt.localScale=Vector3.zero;
			
		if(!ishit)
			if(able){
				Vector3 ownScale=transform.localScale;
				ownScale.z=1;
				transform.localScale=ownScale;
			}
		
		
	}
	
	public virtual void  Main (){
		InvokeRepeating("check",3,3);
	}
}
