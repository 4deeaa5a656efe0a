/*
 * Restricts where the web build may run. Start assumes the page is not allowed, then checks the
 * page URL against host substrings. Matches on the listed hosts clear the flag, and matches on the
 * blocked ones set it again.
 */
using UnityEngine;

public class sitelockfgl : MonoBehaviour {

	public bool isPirated;
	public string urladdress;

		public void Start (){
				bool q = true;
				isPirated = true; 

				urladdress = Application.absoluteURL;
				// The checks run in order and none of them stops early, so a URL matching both an
				// allowed entry and a later blocked entry ends up blocked.
				if (urladdress.Contains( "gjcdn.net" )) 						isPirated = false;
				if (urladdress.Contains( "studio.example" )) 						isPirated = false;
				if (urladdress.Contains( "www.notsocasual.com" )) 						isPirated = false;
				if (urladdress.Contains( "newgrounds" )) 						isPirated = false;
				if (urladdress.Contains( "smashgamez" )) 						isPirated = false;
				if (urladdress.Contains( "gamejolt" )) 						isPirated = false;
				if (urladdress.Contains( "wooglie" )) 						isPirated = true;
				if (urladdress.Contains( "flashgamelicense.com" )) 						isPirated = false;
				if (urladdress.Contains( "chat.kongregate.com" )) 						isPirated = false;
				if (urladdress.Contains( "3doyunlar.com" )) 						isPirated = true;
				if (urladdress.Contains( "3d-online-ucak-savasi" )) 						isPirated = true;
				if (urladdress.Contains( "igratvonline" )) 						isPirated = true;

				// q is always true, so the "hacked" scene loads only when mpmaster.web is true and
				// no allowed entry matched last.
				if (mpmaster.web == q) if (isPirated) 	Application.LoadLevel ("hacked");

				}
		public void Main (){

				}
}
