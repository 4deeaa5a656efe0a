/*
 * When a Player enters the trigger, plays a sound and opens a fixed web page.
 */
using UnityEngine;

public class vote : MonoBehaviour {

 	public void OnTriggerEnter (Collider other)
	{
	
		if(other.gameObject.tag == "Player")
			loady();
		
	}

	
	public void loady ()
	{
	
		audio.Play();
		
		Application.OpenURL("http://steamcommunity.com/sharedfiles/filedetails/?id=244198767");
		
	}

}
