/*
 * Turns trigger tags into flight moves. A right trigger crossfades to the right clip, a left
 * trigger runs lefto, and up or world start upwego. upwego changes xx over time, and FixedUpdate
 * adds twice xx to the pitch on every physics step. FixedUpdate also pushes the body down while it
 * is above 170 units, unless the down clip is playing. goup stops up and world triggers from
 * starting overlapping pitch sequences until the current one finishes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class b52nav3 : MonoBehaviour {
	
	public int t;
	public string taggy;
	public bool goup;
	public float x;
	public float xx;
	public float yy;
	public float zz;
	public float magy;
	public float magz;
	public bool able;
	public int i;
	
	public virtual void  Awake (){
		
		animation["straight"].speed=0.5f;
	}
	
	public virtual void  Start (){
		
	}
	
	public virtual void  FixedUpdate (){
		
		// A downward force of 15 on each physics step pulls the bomber back toward 170 whenever no
		// down clip is playing.
		if(transform.position.y>170)
		if(!animation.IsPlaying("down"))
			rigidbody.AddForce(0,-15,0);
		
		Vector3 angles=transform.eulerAngles;
		// With the default 50 physics steps per second, an xx of -0.1 turns x by -0.2 degrees per
		// step, about -10 degrees per second.
		angles.x=transform.eulerAngles.x+xx*2;
		transform.eulerAngles=angles;
		
		
	}
	
	/// <summary>
	/// Eases the pitch rate in and out: -0.02 then -0.05 for two frames each, -0.1 for one second,
	/// the same ramp back down, a one-second hold, then +0.1 for one second before goup clears.
	/// </summary>
	public virtual IEnumerator upwego (){
		
		
		xx=-0.02f;
		yield return null;
		yield return null;
		
		xx=-0.05f;
		yield return null;
		yield return null;
		
		xx=-0.1f;
		print("up");
		yield return new WaitForSeconds(1);
		
		xx=-0.05f;
		yield return null;
		yield return null;
		
		xx=-0.02f;
		yield return null;
		yield return null;
		xx=0;

		yield return new WaitForSeconds(1);
		xx=0.1f;

		yield return new WaitForSeconds(1);
		xx=0;
		goup=false;
	}
	
	public virtual IEnumerator righto (){
		
		animation.CrossFade("right");
		print("right");
		yield return new WaitForSeconds(3);
		able=false;

	}


	/// <summary>
	/// Sets magy and magz for two three-second phases with opposite signs, then zeroes them along
	/// with yy and zz and clears able.
	/// </summary>
	public virtual IEnumerator lefto (){
		
		
		
	
		magy=-0.01f;
		magz=-0.2f;
	
		yield return new WaitForSeconds(3);
	

	
		magy=0.001f;
		magz=0.2f;
	
		yield return new WaitForSeconds(3);
	
		magz=0;
		zz=0;
		magy=0;
		yy=0;
	
		able=false;

		}
	

	public virtual void  OnTriggerEnter ( Collider other  ){
		
		taggy=other.gameObject.tag;
		
		if(taggy=="right"){
			able=true;
			StartCoroutine(righto());
		}
		
		if(taggy=="left"){
			able=true;
		
			StartCoroutine(lefto());
		}
		
	
		// The goup check ignores another up or world trigger while a pitch sequence is still
		// running.
		if(taggy=="up")
		if(!goup){
			goup=true;
			StartCoroutine(upwego());
		}
		
		if(taggy=="world")
		if(!goup){
			print("world");
			goup=true;
			StartCoroutine(upwego());
		}
		
	}

	
}
