/*
 * Drives this object as a cursor in the same way as TouchMove10, with two differences: the
 * joystick axes move it the opposite way, and only the Fire1 button or the chosen controller
 * button starts press. press brings the cursor forward for 0.1 s and then parks it at z -12.
 * spmaster and mpmaster flags decide which input path runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TouchMove10b : MonoBehaviour {
	public RaycastHit hit;
	public Camera Camera;
	[System.NonSerialized]
	public static float tctest;
	public bool pressed;
	public string fire;
	public virtual void Awake()
	{
		if(spmaster.joystick)
		{
	    renderer.enabled=true;	
		if(spmaster.ps3controller)
		fire="ps3fire";
		if(spmaster.xbox360controller)
		fire="xbox360fire";
		if(spmaster.ps4controller)
		fire="ps4fire";
		if(spmaster.logitechcontroller)
		fire="logitechfire";
		}
	}

	public virtual IEnumerator  press (){
		pressed=true;
		if(!spmaster.joystick)		
		transform.position=UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,5));
		if(spmaster.joystick)
		{
		 var near=transform.position;near.z=5;transform.position=near;
		}  
		// pressed stays true only during this 0.1 s wait.
		yield return new WaitForSeconds(0.1f);
		var parked=transform.position;parked.z=-12;transform.position=parked;

		pressed=false;
	}


	
	
	public virtual void FixedUpdate (){
	
			    
		if(mpmaster.mobile)
		{

	    // With no touches the cursor is sent out to z 100.
	    if (Input.touchCount == 0)
		{var hidden=transform.position;hidden.z=100;transform.position=hidden;}

		
	    // With several touches, the last one sets the final position.
	    foreach (Touch touch in Input.touches) {
     	if (Input.touchCount > 0){  
				transform.position=UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,5));
     	}
	}
		
		}


		if(!mpmaster.mobile)
		{
		
		if(spmaster.joystick)
		{
		// Subtracting the axis inverts the stick: a Horizontal value of +1 moves x by -1 each
		// physics step.
		var moved=transform.position;moved.x=transform.position.x- Input.GetAxis("Horizontal");transform.position=moved;
		
		moved=transform.position;moved.y=transform.position.y- Input.GetAxis("Vertical");transform.position=moved;
		if(Input.GetButtonDown(fire))
		 StartCoroutine(press());
		 
		}
		
		

		if(Input.GetButtonDown("Fire1"))
	     StartCoroutine(press());
		
		// The cursor stays within x -10 to 10 and y -5.6 to 5.6 off mobile.
		var clamped=transform.position;clamped.x=Mathf.Clamp(transform.position.x,-10.0f,10.0f);transform.position=clamped;
		clamped=transform.position;clamped.y=Mathf.Clamp(transform.position.y,-5.6f,5.6f);transform.position=clamped;

	}
	
	}

}
