/*
 * Drives the bomber's animation from trigger tags. Entering a trigger stores its tag, and Update
 * keeps crossfading to the clip with that name. A trigger tagged up instead starts upwego, a
 * nine-second pitch sequence that LateUpdate applies while goup is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class b52nav2 : MonoBehaviour {
	
	public int t;
	public string taggy;
	public bool goup;
	public float x;
	public float xx;
	
	public virtual void  Awake (){
		
		animation["straight"].speed=0.5f;
	}
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		if(taggy!="up")
			animation.CrossFade(taggy);
	}
	
	/// <summary>
	/// Sets the pitch step per frame: x falls by 0.1 each frame for three seconds, holds for three
	/// seconds, rises by 0.1 each frame for three seconds, then stops and clears goup.
	/// </summary>
	public virtual IEnumerator upwego (){
		
		xx=-0.1f;
		
		yield return new WaitForSeconds(3);

		xx=0;

		yield return new WaitForSeconds(3);
		xx=0.1f;

		yield return new WaitForSeconds(3);
		xx=0;
		goup=false;
	}
	
	/// <summary>
	/// LateUpdate runs after animations are evaluated, so the pitch written here replaces whatever
	/// the animation set this frame.
	/// </summary>
	public virtual void  LateUpdate (){
		if(goup){
			
			x+=xx;
			
			Vector3 angles=transform.localEulerAngles;
			angles.x=x;
			transform.localEulerAngles=angles;
		}
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
		
		taggy=other.gameObject.tag;
		
		// The null check skips tags that have no clip of that name; up is handled in the block
		// below instead.
		if(taggy!="up" && animation[taggy]!=null)
			animation[taggy].speed=0.5f;
		
		if(taggy=="up"){
			goup=true;
			StartCoroutine(upwego());
		}
	}

}
