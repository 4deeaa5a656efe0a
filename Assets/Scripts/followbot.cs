/*
 * Makes this object trail the object tagged botplane. Once Main schedules find, it looks the
 * target up every second while none is held, and LateUpdate eases toward the target's position and
 * rotation.
 */
using UnityEngine;


[System.Serializable]
public class followbot : MonoBehaviour {
	public float turnSpeed;
	public float maxTurnLean;
	public float maxTilt;
	public float sensitivity;
	public float mmx;
	public float mmy;
	public bool gyroBool;
	public bool accel;
	public bool web;
	public Transform target;

	
	public  float forwardForce;
	
	public Transform guiSpeedElement;
	public GameObject craft;
	
	private float normalizedSpeed;
	private Vector3 euler;
	public bool horizontalOrientation;
	public int n;
	public bool once;
	public GameObject smoke1;
	public GameObject smoke2;
	public followbot() {
		turnSpeed = 3;
		maxTurnLean = 70;
		maxTilt = 50;
		sensitivity = 0.5f;
		
		forwardForce = 5;
		
		normalizedSpeed = 0.2f;
		euler = Vector3.zero;
		horizontalOrientation = true;
	}
	public void Awake() {
		// Detaching lets the object move in world space, unaffected by whatever it was spawned
		// under.
		transform.parent = null;
		if (Application.platform == RuntimePlatform.OSXEditor)
		web = true;
		if (Application.isWebPlayer)
		web = true;
		if (horizontalOrientation) {
		} //end if handhold device orientation
	}
	public void find() {
		if (target == null && GameObject.FindWithTag("botplane") != null) target = GameObject.FindWithTag("botplane").transform;
	} //function
	public void LateUpdate() {
		if (target != null) {
			// A factor of deltaTime*5 closes about 8% of the gap per frame at 60 fps, so the
			// follow is smooth but lags.
			transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime * 5);
			transform.rotation = Quaternion.Lerp(transform.rotation, target.rotation, Time.deltaTime * 5);
		} else if (renderer.enabled) {
			once = true;
			renderer.enabled = false;
			gameObject.tag = "Untagged";
			Destroy(smoke1);
			Destroy(smoke2);
		}
	} //function
	public void Main() {
		InvokeRepeating("find",1,1);
	}
} //class
