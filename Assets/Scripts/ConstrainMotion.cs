using UnityEngine;

[AddComponentMenu("Physics/Constrain Motion")]
public class ConstrainMotion : MonoBehaviour
{

	public bool xMotion = true;
	public bool yMotion = true;
	public bool zMotion = true;


	
	public void FixedUpdate ()
	{
		// Velocity is converted to local axes so locks follow the object's own orientation.
		Vector3 vel = transform.InverseTransformDirection (rigidbody.velocity);
		if (xMotion)
			vel.x= 0;

		if (yMotion)
			vel.y = 0;

		if (zMotion)
			vel.z = 0;
		
		// Cancels what is left, the velocity along the locked axes, as an instant change, ignoring mass.
		rigidbody.AddRelativeForce (-vel, ForceMode.VelocityChange);
	}
}
