/*
 * Loads the hacked level unless the page URL contains a fixed host string.
 */
using UnityEngine;

public class sitelock : MonoBehaviour {

 	public bool isPirated;

	public string urladdress;

 	public void Start ()
	{
		isPirated = true;
		
		
		
		urladdress = Application.absoluteURL;
		if (urladdress.Contains("chat.kongregate.com")) {
		isPirated = false;
		
		}
		
		
		if (isPirated) 
		{
		Application.LoadLevel("hacked");
		}
		
	}
}
