using UnityEngine;

public class tornadoroto : MonoBehaviour {

	
	// Update is called once per frame
	public void LateUpdate ()
	{
		// Spins about y at 200 degrees per second, scaled by frame time.
		float yRot= transform.eulerAngles.y - 200 * Time.deltaTime;
		Vector3 euler = transform.eulerAngles;
		euler.y = yRot;
		transform.eulerAngles = euler;
	}
}
