using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmoothFollow2 : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	public bool shakey;
	public Vector3 shakeoffset;

	public virtual void Awake()
	{
		// Cleared here so the follow branch runs at once. An object tagged SpaceCraft must exist,
		// or the lookup throws.
		spmaster.planeisdestroyed=false;
		target=GameObject.FindWithTag("SpaceCraft").transform;

	}

	/// <summary>
	/// Jolts the camera sideways by 1, 1, 2, 2, 1, 1 units on alternating sides, one frame each,
	/// then recenters.
	/// </summary>
	public virtual IEnumerator shake(){
		shakeoffset = new Vector3(-1, 0, 0);
		yield return null;
		shakeoffset = new Vector3(1, 0, 0);
		
		yield return null;
		shakeoffset = new Vector3(-2, 0, 0);
		yield return null;
		shakeoffset = new Vector3(2, 0, 0);
		yield return null;
		shakeoffset = new Vector3(-1, 0, 0);
		yield return null;
		shakeoffset = new Vector3(1, 0, 0);
		yield return null;
		shakeoffset = Vector3.zero;

	}

	/// <summary>
	/// Drops the camera to the target's height for four seconds. close2 then sets height to 5,
	/// whatever it was before.
	/// </summary>
	public virtual IEnumerator  close (){
		height = 0;
		yield return new WaitForSeconds(4);
		close2();
	}

	public virtual void close2 ()
	{
		height = 5;
		print("close2");
	}
	public virtual void LateUpdate () {
		if (!spmaster.planeisdestroyed){
		
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		float dt=Time.deltaTime;
		// Damping scales with frame time: rotationDamping 3 at 60 fps closes 5% of the gap per
		// frame.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * dt);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * dt);

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		Vector3 tpos;
		tpos = target.position - currentRotation * Vector3.forward * distance;
		tpos.y = currentHeight;
			transform.position = tpos + shakeoffset;
		
		// Always look at the target
			transform.LookAt (target);
				
			}else if(spmaster.planeisdestroyed)//move up when the player is destroyed
		{
			{
				// Once destroyed, the camera climbs 45 units per second on local y and z while
				// facing the target.
				transform.LookAt(target);
				Vector3 pos=transform.localPosition;
				pos.z=transform.localPosition.z+(45 * Time.deltaTime);
				transform.localPosition=pos;
				
				pos=transform.localPosition;
				pos.y=transform.localPosition.y+(45 * Time.deltaTime);
				transform.localPosition=pos;
			}
		}
	}
}
