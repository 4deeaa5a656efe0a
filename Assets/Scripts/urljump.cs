using UnityEngine;
using System.Collections;

public class urljump : MonoBehaviour {

 	public IEnumerator Start ()
	{
		// Opens the community page 1 s after the scene starts.
		yield return new WaitForSeconds(1);
		
		// jump to thank you page on steam
		
		Application.OpenURL("http://steamcommunity.com/sharedfiles/filedetails/?id=244198767");
		
	}
}
