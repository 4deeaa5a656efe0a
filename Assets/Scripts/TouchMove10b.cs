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
		// Later controller flags override earlier ones. With none set, fire stays unassigned.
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

	/// <summary>
	/// Brings the crosshair to depth 5 for 0.1 seconds, then parks it at z = -12.
	/// </summary>
	public virtual IEnumerator  press (){
		pressed=true;
		if(!spmaster.joystick)		
		transform.position=UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,5));
		if(spmaster.joystick)
		{
		 var xx=5;
		 var uu=transform.position;uu.z=xx;;transform.position=uu;  
		}  
		yield return new WaitForSeconds(0.1f);
		var jj=-12;var jj12=transform.position;jj12.z=jj;transform.position=jj12;  

		pressed=false;
	}


	
	
	public virtual void FixedUpdate (){
	
			    
		if(mpmaster.mobile)
		{

	    // With no touches, the crosshair is pushed out to z = 100.
	    if (Input.touchCount == 0)
		{var jjmm=100;var jjmm2=transform.position;jjmm2.z=jjmm;transform.position=jjmm2;  }

		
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
		// Axes are subtracted, so stick directions are mirrored compared with TouchMove10.
		var xs=transform.position.x- Input.GetAxis("Horizontal");
		var uq=transform.position;uq.x=xs;transform.position=uq;
		
		var xt=transform.position.y- Input.GetAxis("Vertical");
		var uw=transform.position;uw.y=xt;transform.position=uw;
		if(Input.GetButtonDown(fire))
		 StartCoroutine(press());
		 
		}
		
		

		// Fires once per Fire1 press, not every step a key is held.
		if(Input.GetButtonDown("Fire1"))
	     StartCoroutine(press());
		
		// Limits x to ±10 and y to ±5.6. Touch positions skip this clamp.
		var x=Mathf.Clamp(transform.position.x,-10.0f,10.0f);
		var uuu=transform.position;uuu.x=x;transform.position=uuu;
		var y=Mathf.Clamp(transform.position.y,-5.6f,5.6f);
		var uuu2=transform.position;uuu2.y=y;transform.position=uuu2;

	}
	
	}

}
