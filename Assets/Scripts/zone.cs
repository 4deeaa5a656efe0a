/*
 * While a Player is in the trigger, the shared zone value is set to adh.
 */
using UnityEngine;

public class zone : MonoBehaviour {

 	public int adh;
	
 	public void OnTriggerStay (Collider other)
	{
	
		if(other.gameObject.tag == "Player")
			spmaster.zone = adh;
		
	}
	
 	public void OnTriggerEnter (Collider other)
	{
	
		if(other.gameObject.tag == "Player")
			spmaster.zone = adh;
		
	}

}
