using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class kbmousesingleplayer2 : MonoBehaviour
{
	public bool once;

	public virtual void keyboard()
	{
		mpmaster.mouse = false;
		StartCoroutine(loady());
	}

	public virtual IEnumerator loady()
	{
		// The once flag makes repeated keyboard and mouse calls play the click and load the first
		// mission only once.
		if (!once)
		{
			once = true;
			audio.Play();
			yield return new WaitForSeconds(1f);
			Application.LoadLevel("skybattleslevel9");
		}
	}

	public virtual void mouse()
	{
		mpmaster.mouse = true;
		StartCoroutine(loady());
	}
}
