/*
 * Moves an on-screen joystick knob to touches in the lower-left screen region, keeps it within 2.5
 * units of its start on each axis and publishes its offset from other as spmaster.jjx and jjy. If
 * spmaster.dpad is off at Start, the knob and the joy and joyfire objects are destroyed instead.
 */
using UnityEngine;

public class dpad1 : MonoBehaviour {
	
	public RaycastHit hit;
	public Camera Camera;
	public static float tctest;
	public Transform other;
	public float dist;
	public int limitx;
	public int limity;
	public GameObject joy;

	public float joycenter;
	public float joyy;
	public GameObject joyfire;

	public float fixoffset;
	
	public virtual void Start () {
		// The touch zone is the left 40% and bottom 65% of the screen, e.g. 480 by 650 pixels on a
		// 1200 by 1000 screen.
		limitx= (int)(Screen.width*.4f);
		limity= (int)(Screen.height*.65f);
		joycenter=other.transform.position.x;
		joyy=other.transform.localPosition.y;
		if(!spmaster.dpad){
			other.GetComponent<Renderer>().enabled=false;
			Destroy(joy);
			Destroy(joyfire);
			Destroy(gameObject);
		}
	}
	public virtual void FixedUpdate () {

		Touch tc;
		if(Input.touchCount==1){
			tc=Input.GetTouch(0);

				if(tc.position.x<limitx && tc.position.y<limity){
					transform.position=Camera.main.ScreenToWorldPoint(new Vector3(tc.position.x+fixoffset, tc.position.y, 8));
				}else{
				transform.localPosition= new Vector3(other.transform.localPosition.x,other.transform.localPosition.y,8);
			}
		}

		// With two touches, each one inside the zone is applied in turn, so the second one wins.
		if(Input.touchCount==2){
			tc=Input.GetTouch(0);
			if(tc.position.x<limitx)
				transform.position=Camera.main.ScreenToWorldPoint(new Vector3(tc.position.x+fixoffset, tc.position.y, 8));

			tc=Input.GetTouch(1);
			if(tc.position.x<limitx)
				transform.position=Camera.main.ScreenToWorldPoint(new Vector3(tc.position.x+fixoffset, tc.position.y, 8));
		}
		
		// With no touch, the knob returns to other's local position.
		if(Input.touchCount==0)
			transform.localPosition= new Vector3(other.transform.localPosition.x,other.transform.localPosition.y,8);


		float xx;
		Vector3 pos=transform.localPosition; float yy;
		xx=Mathf.Clamp(transform.localPosition.x, joycenter-2.5f, joycenter+2.5f);
		pos=transform.localPosition; pos.x=xx; transform.localPosition=pos;

		yy=Mathf.Clamp(transform.localPosition.y, joyy-2.5f, joyy+2.5f);
		pos=transform.localPosition; pos.y=yy; transform.localPosition=pos;



		spmaster.jjx=transform.localPosition.x-other.transform.localPosition.x;
		spmaster.jjy=transform.localPosition.y-other.transform.localPosition.y;
		spmaster.jjx=Mathf.Clamp(spmaster.jjx, -1.5f, 1.5f);
	
	}	public virtual void Main() {
	}
}
