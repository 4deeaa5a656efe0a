/*
 * Runs the multiplayer options menu. Awake picks layout fractions from the shared aspect string,
 * resets the score, clears the mouse flag and shows the cursor. OnGUI draws two toggles each frame
 * and copies their states into the shared mpmaster settings. keyboard or mouse records the input
 * mode and starts loady, which plays this object's sound, waits one second and loads the lobby
 * scene; the once flag stops later calls from doing anything while it stays true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class mpmenu2 : MonoBehaviour
{
	public bool once;

	public bool toggleTxt;

	public bool togglescreen;

	public Texture click;

	public float x1;

	public float x2;

	public float x3;

	public float y1;

	public float y2;

	public float y3;

	public virtual void Awake()
	{
		print("camaspect " + mpmaster.camaspect);
		// Defaults used when camaspect is neither "43" nor "169"; they equal the "43" values.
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
		// For "169" only the horizontal fractions x2 and x3 differ from the defaults.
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
		UnityEngine.Screen.showCursor = true;
	}

	public virtual void keyboard()
	{
		mpmaster.mouse = false;
		StartCoroutine(loady());
	}

	public virtual IEnumerator loady()
	{
		if (!once)
		{
			// Set before the yield, so a second call during the one-second wait finds once true
			// and starts no second load.
			once = true;
			if (!mpmaster.demo)
			{
				// The fullscreen choice from OnGUI is applied just before leaving the scene, and
				// never in demo mode.
				UnityEngine.Screen.fullScreen = mpmaster.fullscreen;
			}
			audio.Play();
			yield return new WaitForSeconds(1f);
			Application.LoadLevel("skybattles-mplobby");
		}
	}

	public virtual void Main()
	{
	}

	public virtual void mouse()
	{
		Debug.Log("Clicked the button with text");
		mpmaster.mouse = true;
		StartCoroutine(loady());
	}

	public virtual void OnGUI()
	{
		// Rect positions are fractions of the screen size: with x1 0.5 and y2 0.78 on a 1920x1080
		// screen, this toggle sits at (960, 842.4).
		toggleTxt = GUI.Toggle(new Rect(Screen.width * x1, Screen.height * y2, 100f, 33f), toggleTxt, " Invert Y Axis");
		togglescreen = GUI.Toggle(new Rect(Screen.width * x1, Screen.height * 0.85f, 100f, 66f), togglescreen, " Full Screen");
		mpmaster.inverty = toggleTxt;
		if (!mpmaster.demo)
		{
			// In demo mode the fullscreen setting is left as it was, which matches loady skipping
			// it.
			mpmaster.fullscreen = togglescreen;
		}
	}
}
