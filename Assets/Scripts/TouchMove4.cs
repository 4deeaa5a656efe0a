/*
 * Each physics step casts a 100-unit ray from the mouse position. When it hits something, each
 * touch that began or moved puts this object 5 units in front of the main camera at that touch
 * point.
 */
using UnityEngine;

[System.Serializable]
public class TouchMove4 : MonoBehaviour {
	public RaycastHit hit;
	public Camera Camera;
	[System.NonSerialized]
	public static float tctest;
	
	public virtual void FixedUpdate (){
	
    Ray ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
     

      
	    foreach (Touch touch in Input.touches) {

     if (Physics.Raycast(ray, out hit, 100)){
     
     if(touch.phase==TouchPhase.Moved||touch.phase==TouchPhase.Began){
     transform.position=UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,5));
     }

      }

  	}
	}

}
