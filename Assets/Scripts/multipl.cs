/*
 * Switches scenes when an object tagged Player enters this trigger. OnTriggerEnter sets mp, starts
 * loady and destroys the player object. loady hides the cursor and plays a sound. If reporting is
 * on, it starts a web request to url and waits half a second. It then loads a scene chosen by mp
 * and the mobile flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class multipl : MonoBehaviour
{
	public bool once;

	public bool toggleTxt;

	public bool togglescreen;

	public bool mp;

	public string myText;

	public string url;

	public virtual void Awake()
	{
		if (mpmaster.mobile)
		{
			// The address is set only on mobile, and loady sends the request only when
			// mpmaster.report is set.
			url = "http://www.skygame.example/demoandroidmp.txt";
		}
	}

	public virtual IEnumerator loady()
	{
		UnityEngine.Screen.showCursor = false;
		audio.Play();
		if (mpmaster.report)
		{
			WWW request = new WWW(url);
			yield return new WaitForSeconds(0.5f);
		}
		// mp false leads to the keyboard/mouse demo menu or the mobile demo menu. mp true leads to
		// the main menu, or to the multiplayer lobby on mobile.
		if (!this.mp)
		{
			if (!mpmaster.mobile)
			{
				this.once = true;
				Application.LoadLevel("menukbmousedemo");
			}
			if (mpmaster.mobile)
			{
				this.once = true;
				Application.LoadLevel("menudemo");
			}
		}
		if (this.mp)
		{
			if (!mpmaster.mobile)
			{
				this.once = true;
				Application.LoadLevel("menu");
			}
			if (mpmaster.mobile)
			{
				print(this.mp + " " + "gomp");
				this.once = true;
				Application.LoadLevel("skybattles-mplobby");
			}
		}
	}

	public virtual void Main()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			this.mp = true;
			StartCoroutine(loady());
			// The player is destroyed after the coroutine starts; the coroutine belongs to this
			// component, not to the destroyed object.
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}
}
