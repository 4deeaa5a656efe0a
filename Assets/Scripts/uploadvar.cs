/*
 * Posts a form with two fixed fields to a fixed address at start and logs the error if the request
 * fails.
 */
using UnityEngine;
using System.Collections;

public class uploadvar : MonoBehaviour {

 	public IEnumerator Start ()
	{
		string highscore_url = "http://www.skyscores.example/script.php";
		
		WWWForm form = new WWWForm();
 		form.AddField("var1", "value1");
 		form.AddField("var2", "value2");

 		WWW www = new WWW(highscore_url, form);
		
		yield return www;


 		if (www.error == null) 
 		{
 		} 
		else 
		{
   			Debug.Log("WWW Error: "+ www.error);
 		}
	
	}
}
