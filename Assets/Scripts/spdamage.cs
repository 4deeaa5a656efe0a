using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class spdamage : MonoBehaviour
{
	/// <summary>
	/// Marks the plane destroyed, so the cameras and the bosses react, and ends the mission 3 s later.
	/// </summary>
	public virtual IEnumerator destro()
	{
		spmaster.planeisdestroyed = true;
		yield return new WaitForSeconds(3f);
		Application.LoadLevel("scoreend");
	}
}
