using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class spmpmenu2 : MonoBehaviour
{
	public bool once;

	public virtual IEnumerator loady()
	{
		// The once flag makes repeated calls play the click and load the menu only once.
		if (!once)
		{
			once = true;
			audio.Play();
			yield return new WaitForSeconds(1f);
			if (!mpmaster.mobile)
			{
				Application.LoadLevel("menukbmousedemo");
			}
			if (mpmaster.mobile)
			{
				Application.LoadLevel("menudemomobile");
			}
		}
	}

	public virtual void splay()
	{
		StartCoroutine(loady());
	}
}
