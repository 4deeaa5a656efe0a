/*
 * Each frame, eases a helper transform toward target, holds it at this object's height, and turns
 * this object toward it by a fixed fraction. Once the plane is destroyed, that fraction drops to
 * 0.01, so turning slows sharply.
 */
using System;
using UnityEngine;

[Serializable]
public class oclook : MonoBehaviour
{
	public Transform target;

	public Transform thetarget;

	public Vector3 offset;

	public float rotSpeed;

	public float dist;

	public float speed;

	public oclook()
	{
		this.offset = -Vector3.forward;
	}

	public virtual void LateUpdate()
	{
		if (spmaster.planeisdestroyed == true)
		{
			this.rotSpeed = 0.01f;
		}
		// With speed 5 and deltaTime 0.02, the helper covers 10% of the remaining gap this frame.
		this.thetarget.position = Vector3.Lerp(this.thetarget.position, this.target.position, this.speed * Time.deltaTime);
		Vector3 aim = this.thetarget.position;
		// Flattening y keeps the look direction horizontal, so the object never pitches up or
		// down.
		aim.y = transform.position.y;
		this.thetarget.position = aim;
		// rotSpeed is a fraction per frame that is not scaled by deltaTime, so the turn rate
		// depends on frame rate.
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(this.thetarget.position - transform.position), this.rotSpeed);
	}

	public virtual void Main()
	{
	}
}
