using UnityEngine;

// a simple smooth follow camera

public class SmoothFollow : MonoBehaviour
{

	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;


// for Death level only !!
	public void Awake() {
	
	// Awake sets the target when bots is false and Start when it is true. A SpaceCraft-tagged
	// object must exist by then.
	if (!mpmaster.bots)
	target = GameObject.FindWithTag("SpaceCraft").transform;
	
	}

// for single player campaign!	
	public void Start() {
	
	if (mpmaster.bots)
	target = GameObject.FindWithTag("SpaceCraft").transform;
	
	}

 	public SmoothFollow(){
		
		distance = 10.0f;
		height = 5.0f;
		heightDamping = 2.0f;
		rotationDamping = 3.0f;


	}
	
 	// Rotate the camera as it follows behind the player at distance, offsetting forward by height and smoothing the movement with simple lerp calls

	public void LateUpdate ()
	{
		// Get the euler angle of the target and the desired height
		var targplayerAngle = target.eulerAngles.y;
		var targplayerHeight = target.position.y + height;
		
		// Damp the rotation around the y-axis so it looks smoothed - lerp the angle to the {targplayerAngle} so the target has a different rotation over several frames
		var currentAngle = transform.eulerAngles.y;
		
		// Damp the height, so the {currentHeight} is lerped towards the target over several frames
		var currentHeight = transform.position.y;
		
		// used to smooth the camera motion over several frames
		var multiplyMe = Time.deltaTime;
		
		
		// The blend factor is damping times frame time: 3 × 0.02 = 0.06, covering 6% of the
		// remaining angle this frame. At 1 or above it snaps.
		currentAngle = Mathf.LerpAngle(currentAngle, targplayerAngle, rotationDamping * multiplyMe);
		currentHeight = Mathf.Lerp(currentHeight, targplayerHeight, heightDamping * multiplyMe);
		
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler(0, currentAngle, 0);
		
		
		
		// Change the position
		var targetPosition = target.position;
		

		// The camera sits distance behind along the smoothed yaw only. Its height is the smoothed
		// one, not the target's.
		targetPosition -= currentRotation * Vector3.forward * distance;
		targetPosition.y = currentHeight;
		transform.position = targetPosition;
		

		// always look at the target
		transform.LookAt (target);
	
		
		
	}
}
