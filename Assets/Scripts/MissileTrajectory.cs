using UnityEngine;

// A rocket-propelled grenade
public class MissileTrajectory : MonoBehaviour {
	// The RPG has a particle system that can be put on particular places
	public GameObject explosion;
	
	public void OnCollisionEnter (Collision collision)
	{
		// Spawn a particle emission from the particle emitter
		if (GameObject.FindWithTag("SpaceCraft") && (collision.gameObject.tag=="Untagged" || collision.gameObject.tag=="SpaceCraft") && collision.gameObject.tag!="Missile")
		{
			// Uses the first contact and offsets the explosion 5 units along its normal.
			ContactPoint contact = collision.contacts[0];
			Instantiate(explosion, contact.point + contact.normal * 5.0f, Quaternion.identity);
			
			// If it was a player, send it back to the spawn point
			if (collision.gameObject.tag=="SpaceCraft")
			{
			     // A hit craft gets a second, camera-aligned explosion and moves to the object
			     // named Spawn, which must exist.
			     Instantiate(explosion, contact.point + contact.normal * 5.0f, Camera.main.transform.rotation);
    	         
               collision.gameObject.transform.position = GameObject.Find("Spawn").transform.position;
               
			}
	
			Destroy (gameObject);
		}
	}

	// Apply a force to the rigidbody in the forward direction of the missile every fixed frame.
	public void FixedUpdate ()
	{
		// Thrusts only while a Missile-tagged object exists. The direction is forward plus 0.1 up,
		// times 720, giving a magnitude of about 723.
		if (GameObject.FindWithTag("Missile"))
		rigidbody.AddForce(transform.TransformDirection(Vector3.forward + new Vector3(0,0.1f,0)) * 720);
	}
}
