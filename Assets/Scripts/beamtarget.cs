/*
 * Moves a beam target toward target at a fixed height and turns the beam on or off once a second.
 * check compares the parent's x and z offsets from target with the band between limit2 and limit1,
 * then sets able, the stream renderer and the particles. LateUpdate then follows target and plays
 * the sound, but only while able is set.
 */
using UnityEngine;

[System.Serializable]
public class beamtarget : MonoBehaviour {
	
	
	public Transform  target;
	public float limit1;
	public float limit2;
	
	public bool able;
	
	public float xx;
	public float zz;
	
	public Transform myt;
	public Transform parent;
	public float speed;
	public GameObject stream;
	public ParticleSystem  part; 
	
	public virtual void  Awake (){
		
	myt=transform;
	}
	
	
	public virtual void  LateUpdate (){
		
		
		
		if(!audio.isPlaying)
		if(able)
				audio.Play();
		
		if(able){
		
			myt.position=Vector3.Lerp(myt.position,target.position,Time.deltaTime*speed);
			
			Vector3 pos=myt.position;
			// Height is pinned to 100 after the lerp, so only x and z follow target.
			pos.y=100;
			myt.position=pos;
		}
		
	}
	
	public virtual void  check (){
		
		
		xx=parent.position.x-target.position.x;
		zz=parent.position.z-target.position.z;
		
		// The bounds are strict and either axis is enough; e.g. limit1 10, limit2 -10 and xx 4
		// turn the beam on even when zz is far outside.
		if(xx<limit1 && xx>limit2){
			
			stream.renderer.enabled=true;
			part.Play();
			
			able=true;
			
		} 
		else
		if(zz<limit1 && zz>limit2){
			
		
			stream.renderer.enabled=true;
			able=true;
			
			part.Play();
		} else {
			
			able=false;
			
			stream.renderer.enabled=false;
			
			part.Stop();

			if(audio.isPlaying)
					audio.Stop();
		}
			
			
	}
	
	public virtual void  Main (){
		InvokeRepeating("check",1,1);
	}
}
