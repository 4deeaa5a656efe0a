/*
 * Once the object has become visible, each missile trigger hit slows the troll's leftright
 * animation to 0.02 for 0.2 seconds, then sets its speed to 1.5.
 */
using UnityEngine;
using System.Collections;

public class trollhit : MonoBehaviour {

	public int hits;
	
	public GameObject troll;
	
	public bool able;

	public void Start ()
	{
	
	}

	public void OnTriggerEnter (Collider other)
	{
	
		if (other.gameObject.tag == "missile")
		
		StartCoroutine( hit() );
		
	}
	
	public IEnumerator hit ()
	{
		
		
		if (able)
		{
					troll.animation["leftright"].speed = 0.02f;
					

					
					yield return new WaitForSeconds(0.2f);
					
					
					troll.animation["leftright"].speed = 1.5f;
				
		}
		
	}
	
	public void OnBecameVisible ()
	{
		
		able = true;
		
	}
}
