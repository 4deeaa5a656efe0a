using UnityEngine;

[System.Serializable]
public class PlayerControlsweb : MonoBehaviour {
// The individual parameters are publicly declared so that they can be adjusted at will during gameplay to
// suit the player, and the map.
// Reduce the maxTurnLean to reduce the amount the craft leans when turning, and turnSpeed to adjust the turning speed.
public float turnSpeed = 3f;
public float maxTurnLean = 70f;

// Tilting the craft produces steering in pitch (altitude).
// Reduce the maxTilt to make the craft less reactive.
public float maxTilt = 50f;

// The sensitivity is the responsiveness of the craft to both turning (twisting) and tilting.
// Reduce this and the craft will respond more slower.
public float sensitivity = 0.5f;
public float mmx;
public float mmy;

public bool gyroBool;
public bool accel;
public bool web;
public float forwardForce = 5f;
public Transform guiSpeedElement;
public GameObject craft;


private float normalizedSpeed = 0.2f;

// This private variable is used so that it is clear that this vector is only used straighgt internally and
// not used by other scripts.
private Vector3 euler = Vector3.zero;
public bool horizontalOrientation = true;

public virtual void Awake()
{
	if(Application.platform == RuntimePlatform.OSXEditor)
	web=true;
	if(Application.isWebPlayer)
	web=true;
}
// Fixed Update is called every frame at a constant frequency, so set the craft's position and rotation here.
public virtual void FixedUpdate(){
	web=true;
	// Nothing happens while no object carries the SpaceCraft tag.
	if(web)
	if(GameObject.FindWithTag("SpaceCraft"))
	{
	// Pushes along the craft's own forward axis every physics step.
	GameObject.FindWithTag("SpaceCraft").rigidbody.AddRelativeForce(0,0,50);

		if(web)
		{
		// Maps the mouse to roughly -1..1 on a 1024x768 screen. x=768 gives 0.5, and y=384 gives
		// -0.3.
		mmx = Input.mousePosition.x / 512 - 1;
		mmy = Input.mousePosition.y / 384 - 1.3f;

		// Yaw accumulates, so an off-center mouse keeps turning. Roll and pitch only ease 20% per
		// step toward mouse-set targets.
		euler.y += mmx*turnSpeed;
	    euler.z = Mathf.Lerp(euler.z, -mmx*maxTurnLean, 0.2f);
		euler.x = Mathf.Lerp(euler.x, mmy*maxTilt, 0.2f);
		}

		//now translate the controls into movement
		Quaternion targetQuaternion = Quaternion.Euler (euler);
		GameObject.FindWithTag("SpaceCraft").transform.rotation = Quaternion.Lerp(transform.rotation, targetQuaternion, sensitivity);
	}

}

	public virtual void Update(){
	}
}
