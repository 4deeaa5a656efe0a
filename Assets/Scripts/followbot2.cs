/*
 * Keeps this object on target, copying its position exactly and easing its rotation. Nothing in
 * this class assigns target. When target is null, LateUpdate hides planerendy, drops the tag and
 * destroys both smoke objects.
 */
using UnityEngine;

[System.Serializable]
public class followbot2 : MonoBehaviour {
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
	public GameObject planerendy;
	public bool once;
	public GameObject smoke1;
	public GameObject smoke2;
	public followbot2() {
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
		transform.parent = null;
		if (Application.platform == RuntimePlatform.OSXEditor)
		web = true;
		if (Application.isWebPlayer)
		web = true;
		if (horizontalOrientation) {
		} //end if handhold device orientation
	}
	public void LateUpdate() {
		if (target != null) {
			transform.position = target.position;
			// A factor of deltaTime*2 turns about 3% of the remaining angle per frame at 60 fps,
			// so rotation lags while position does not.
			transform.rotation = Quaternion.Lerp(transform.rotation, target.rotation, Time.deltaTime * 2);
		} else if (planerendy.renderer.enabled) {
			once = true;
			planerendy.renderer.enabled = false;
			gameObject.tag = "Untagged";
			Destroy(smoke1);
			Destroy(smoke2);
		}
	} //function
	public void Main() {
	}
} //class
