/*
 * When an object tagged SpaceCraft enters, sends close to cam and its children through
 * BroadcastMessage.
 */
using UnityEngine;

[System.Serializable]
public class camchange : MonoBehaviour {
	
	public GameObject cam;
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		if(other.gameObject.tag=="SpaceCraft")
			changecam();
	}
	
	public virtual void  changecam (){
		cam.BroadcastMessage("close");
	
	}
}
