using UnityEngine;

// This script causes the Gold Rings to rotate (LEVEL 2)

public class RingRotate : MonoBehaviour {

	public float rotateSpeed;

	public RingRotate (){
		
		rotateSpeed = 5f;
		
	}

 	public void Update ()
	{
		// Rotate around its z axis at {rotateSpeed} degrees per second.
		transform.Rotate(0,0,rotateSpeed * Time.deltaTime);
	}
}
