/*
 * Keeps this object on a target transform each late frame and eases its rotation toward the
 * target's. Once the target is gone, it hides a renderer, untags itself and destroys two smoke
 * objects.
 */
using UnityEngine;

public class follow : MonoBehaviour{
	
	public float turnSpeed;
	
	public float maxTurnLean;
	
	public float maxTilt;
	
	//affect sensitivity of mouse oriented rotation
	public float sensitivity;
	
	public float mmx;
	public float mmy;
	
	public bool gyroBool;
	public bool accel;
	
	public bool web;


	
	public Transform target;		
	
	//flight force for the airplane
	public float forwardForce;
	
	private float normalizedSpeed;
	
	public Transform guiSpeedElement;

	
	public GameObject craft;

	private Vector3 euler;

	public bool horizontalOrientation;
	
	public int n;
	
	//death falling
	public GameObject planerendy;
	public bool once;
	public GameObject smoke1;
	public GameObject smoke2;


	public follow()
	{
		turnSpeed = 3.0f;
	
		maxTurnLean = 70.0f;
	
		maxTilt = 50.0f;
	
		sensitivity = .5f;
	
		forwardForce = 5.0f;
	
		normalizedSpeed = 0.2f; 
	
		euler = Vector3.zero;
	
		horizontalOrientation = true;
		
	}
	public void Awake ()
	{
		
		// Detaching from the parent lets the position be set each frame in world space without
		// inheriting any parent's motion.
		transform.parent = null;
		
			if (Application.platform == RuntimePlatform.OSXEditor) 
				{
				web = true;
				}
				
				
				if (Application.isWebPlayer) 
				{
				web = true;
				
				}

		if(horizontalOrientation)
			{
			}
	}
	public void LateUpdate ()
	{
			if (target!=null)
				{
					transform.position = target.position;
					
					// The lerp factor is deltaTime*5, so at 60 fps each frame closes about a
					// twelfth of the remaining rotation gap.
					transform.rotation = Quaternion.Lerp(transform.rotation,target.rotation, Time.deltaTime * 5 );
				}
			else
					{
						print("turn off plane");
						
						
						// The renderer check makes the teardown run once, because after the
						// renderer is hidden, later frames skip the block.
						if(planerendy.renderer.enabled)
					{
						once = true;
						
						planerendy.renderer.enabled = false;
						gameObject.tag = "Untagged";
						Destroy(smoke1);
						Destroy(smoke2);
					}
					}
					
	}
}
