/*
 * A component whose die and Main methods have empty bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class ochddie : MonoBehaviour
{
	public virtual void die()
	{
	}

	public virtual void Main()
	{
	}
}
