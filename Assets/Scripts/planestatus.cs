/*
 * Switches a pair of smoke emitters on or off from this object's x scale. Start waits three frames
 * and then picks the smoke objects and the plane by this object's tag, "damagep1" or "damagep2".
 * check, repeated every quarter second from Main, turns emission on only when the scale is above 0
 * and no more than 0.25.
 */
using UnityEngine;
using System.Collections;

public class planestatus : MonoBehaviour {

	public GameObject smoke1;
	public GameObject smoke2;
	public  float ss	 ;
	
	public GameObject plane;

	public GameObject enemyplane;
	public bool ismine;

	/// <summary>
	/// The three null yields put the tag lookups three frames later, after other objects have had
	/// those frames. A tag that is neither damage tag leaves smoke1 and smoke2 unassigned, and
	/// check would then fail on them.
	/// </summary>
	IEnumerator  Start (){
		yield return null;
		yield return null;
		yield return null;
		
		
		
		if (this.gameObject.tag == ("damagep1"))
		{
			smoke1 = GameObject.FindWithTag ("p1smoke1");
			smoke2 = GameObject.FindWithTag ("p1smoke2");
			plane = GameObject.FindWithTag ("Player");
			ismine = true;
		}

		
		if (this.gameObject.tag == ("damagep2"))
		{
			smoke1 = GameObject.FindWithTag ("p2smoke1");
			smoke2 = GameObject.FindWithTag ("p2smoke2");
			plane = GameObject.FindWithTag ("enemyplane");
			ismine = false;
		}
		
		
	}

	
	/// <summary>
	/// Example: a scale of 0.2 starts smoke, while 0 and 0.5 stop it. A negative scale matches no
	/// branch and leaves emission as it was.
	/// </summary>
	void  check (){
		ss = transform.localScale.x;
		if (ss > 0) {
			if (ss <= 0.25f  ) {
				
				smoke1.particleEmitter.emit = true;
				smoke2.particleEmitter.emit = true;
				
				}}
		
		if (ss == 0) {
			
			smoke1.particleEmitter.emit = false;
			smoke2.particleEmitter.emit = false;

			}
		
		
		
		if (ss > 0.25f  ) {
			
			smoke1.particleEmitter.emit = false;
			smoke2.particleEmitter.emit = false;
			
			}
		

		}
	
	
	void  Main (){

		InvokeRepeating("check",0.25f,0.25f);}


}
