/*
 * In LateUpdate, after the frame's other updates, copies the target's position onto this object,
 * but not its rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class ocfollowobject : MonoBehaviour
{
	public Transform target;

	public Transform myt;

	public virtual void LateUpdate()
	{
		this.myt.position = this.target.position;
	}

	public virtual void Main()
	{
	}

	public virtual void Start()
	{
		this.myt = transform;
	}
}
