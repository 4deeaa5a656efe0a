using System;
using UnityEngine;

[Serializable]
public class sptroll : MonoBehaviour
{
	/// <summary>
	/// Plays the win animation, this object's default clip.
	/// </summary>
	public virtual void death()
	{
		animation.Play();
	}
}
