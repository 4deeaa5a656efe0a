/*
 * Downloads the text at url when started and shows it in this object's GUI text.
 */
using UnityEngine;
using System.Collections;

public class wwwversion : MonoBehaviour {

		public string url;
		public string myText;
		

		public wwwversion (){		
	url = "http://www.skyscores.example/sometext.txt";
	}

		public IEnumerator Start(){
		WWW guiwww = new WWW(url);
		yield return guiwww;
		myText = guiwww.text;

		guiText.text = myText;
		}
	}
