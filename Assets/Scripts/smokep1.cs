/*
 * Works like the quarter-second smoke check for a damage indicator, with a tag-based setup delayed
 * three frames. It also hides the plane's renderer when the x scale reaches 0 and shows it again
 * only when the scale is exactly 1.
 */
using UnityEngine;
using System.Collections;

public class smokep1 : MonoBehaviour {

	public GameObject smoke1;
	public GameObject smoke2;
	public  float ss	 ;
	
	public GameObject plane;
	
	
	
	IEnumerator  Start (){
		
		yield return null;
		yield return null;
		yield return null;



		if (gameObject.tag == ("damagep1"))
		{
			smoke1 = GameObject.FindWithTag ("p1smoke1");
			smoke2 = GameObject.FindWithTag ("p1smoke2");
			plane = GameObject.FindWithTag ("Player");
		}
		
		
		
		if (gameObject.tag == ("damagep2"))
		{
			smoke1 = GameObject.FindWithTag ("p2smoke1");
			smoke2 = GameObject.FindWithTag ("p2smoke2");
			plane = GameObject.FindWithTag ("enemyplane");
		}
		
		
	}
	
	
	/// <summary>
	/// A scale above 0 but up to 0.25 turns smoke on, while 0 or anything above 0.25 turns it off.
	/// Plane visibility changes only at exactly 0 (hidden) or exactly 1 (shown). A value such as
	/// 0.6 keeps whatever visibility the plane had before.
	/// </summary>
	public void  check (){
		ss = transform.localScale.x;
		if (ss > 0) {
			if (ss <= 0.25f  ) {
				
				smoke1.particleEmitter.emit = true;
				smoke2.particleEmitter.emit = true;
				
			}}
		
		if (ss == 0) {
			
			smoke1.particleEmitter.emit = false;
			smoke2.particleEmitter.emit = false;
			plane.renderer.enabled = false;
		}
		
		
		
		if (ss > 0.25f  ) {
			
			smoke1.particleEmitter.emit = false;
			smoke2.particleEmitter.emit = false;
			
		}
		
		if (ss == 1) {
			plane.renderer.enabled = true;
		}


		
		}
	
	
	public void  Main (){
		
		InvokeRepeating("check",0.25f,0.25f);}
	
}
