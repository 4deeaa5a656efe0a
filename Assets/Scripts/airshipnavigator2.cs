/*
 * Each frame, thetarget is eased toward target by speed times deltaTime and moved to this object's
 * height. This object then turns toward it by the fraction rotSpeed, which falls to 0.01 once
 * spmaster.planeisdestroyed is set.
 */
using UnityEngine;

[System.Serializable]
public class airshipnavigator2 : MonoBehaviour {
	public Transform target;
	
	
	public Transform thetarget;
	
	public Vector3 offset = -Vector3.forward;
	
	public float rotSpeed;
	
	//final distance to target
	public float dist;
	
	//set speed in editor
	public float speed;

	public virtual void LateUpdate (){
		if(spmaster.planeisdestroyed)
			rotSpeed=0.01f;

		//time since last update
		float step = speed * Time.deltaTime;

	
	//it moves
		thetarget.transform.position = Vector3.Lerp (thetarget.transform.position, target.position, step);
		
		
		// Matching heights gives the look direction no vertical part, so the turn stays level.
		var aim=thetarget.position;aim.y=this.transform.position.y;thetarget.position=aim;
		Vector3 targetPos = thetarget.position + thetarget.rotation * offset;

			transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.LookRotation (thetarget.position - transform.position), rotSpeed);
	
	}

}
