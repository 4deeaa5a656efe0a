/*
 * Places menu controls by screen fractions chosen from the shared aspect string and binds its
 * toggles to the shared invert and fullscreen flags. The Mouse and Keyboard buttons record the
 * choice and load the multiplayer level after a sound.
 */
using UnityEngine;
using System.Collections;

public class mpmenu : MonoBehaviour {

	public  bool once;

	public bool toggleTxt;
	
	public bool togglescreen;

	public Texture click;







	public float x1;
	public float x2;
	public float x3;

	public float y1;
	public float y2;
	public float y3;
	
	
	public void Awake ()
	{
		print("camaspect " + mpmaster.camaspect);
		// These defaults match the 43 case, so any aspect string other than 169 gets the 4:3
		// layout.
		x1 = 0.5f;
		y1 = 0.17f;
		
		y2 = 0.78f;

		x2 = 0.13f;
		x3 = 0.77f;
		

		
		if (mpmaster.camaspect == "43") 
		{
		x1 = 0.5f;
		y1 = 0.17f;
		
		y2 = 0.78f;

		x2 = 0.13f;
		x3 = 0.77f;
		
		
		}
		
		if (mpmaster.camaspect == "169") 
		{
		
		x1 = 0.5f;
		y1 = 0.17f;
		y2 = 0.78f;

		x2 = 0.22f;
		x3 = 0.705f;
		
		}
		
		
		
		spmaster.score = 0;
	
		
		mpmaster.mouse = false;
		
		
		Screen.showCursor = true;
	
	}
	
	
	
	public void OnGUI ()
	{
	
	
	
	// Rects are screen fractions plus pixel offsets; subtracting 75 centers the 150-wide button on
	// x1.
	if (GUI.Button( new Rect(Screen.width*x1-75, Screen.height* y1 ,150,50), click)) 
	    {
	       
	       Application.OpenURL ("http://steamcommunity.com/sharedfiles/filedetails/stats/244198767");
					
		}
		
		
	
	toggleTxt = GUI.Toggle(new Rect(Screen.width * x1, Screen.height * y2, 100, 33), toggleTxt, " Invert Y Axis");
	
	// Written on every GUI pass, so the shared flag keeps mirroring the toggle.
	mpmaster.inverty = toggleTxt;
	
	if (!mpmaster.demo)
	{
	
	togglescreen = GUI.Toggle(new Rect(Screen.width * x1, Screen.height * y3, 100, 66), togglescreen, " Full Screen");
	
	mpmaster.fullscreen = togglescreen;
	
	}
	
	
	if (GUI.Button(new Rect(Screen.width * x2, Screen.height * y2, 100, 33), "Mouse")) {
				Debug.Log("Clicked the button with text"); 
				
				mpmaster.mouse = true;
				
				StartCoroutine(loady());
				
				}
	
	if (GUI.Button(new Rect(Screen.width * x3, Screen.height * y2, 100, 33), "Keyboard")) {
				
				
				mpmaster.mouse = false;
				
				
				
			StartCoroutine(loady());
				
			
				}
		
	}
	
	// LOADY! apply the screen mode and load the multiplayer level
	public IEnumerator loady ()
	{
		
		if (!mpmaster.demo)
		Screen.fullScreen = mpmaster.fullscreen;
				
		audio.Play();
		
		// The one-second wait lets the click sound play before the level loads. once stops a
		// second click during that wait from loading the level twice.
		yield return new WaitForSeconds(1);
		
		
		if (once == false)
		{
		
		once = true;
		
		
		Application.LoadLevel ("skybattles-mp1");
		
		}
		
		
		
	}
	
}
