/*
 * After goaim's half-second delay, pushes the rigidbody toward the target for two seconds with
 * fixed forces and torques. It plays a sound on touching a world-tagged trigger.
 */
using UnityEngine;
using System.Collections;

public class towards : MonoBehaviour {

	public Transform target;
	
	public bool aim;
	
	public Transform myt;
	
	public void Awake ()
	{
	myt = transform;
	}
	
	public IEnumerator goaim ()
	{
		yield return new WaitForSeconds(0.5f);
		aim = true;
		yield return new WaitForSeconds(2);
		aim = false;
		
	}
	
	public void FixedUpdate ()
	{
		if(aim)
		{	
			
			// Only upward movement is pushed, and nothing pulls the body down when it is above the
			// target.
			if (myt.position.y<target.position.y)
				{
					rigidbody.AddForce(0,200,0);
					rigidbody.AddTorque(0,2000,0);
				}
			
			if (myt.position.x>target.position.x)
				{
					rigidbody.AddForce(-200,0,0);
					rigidbody.AddTorque(0,4000,0);
				}

			if (myt.position.x<target.position.x)
				{
					rigidbody.AddForce(200,0,0);
					rigidbody.AddTorque(0,-4000,0);
				}
		}
	}
	
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "world")
		audio.Play();
	}
}
