/*
 * Steers the object around a loop of waypoints. While track is set, Update turns it gradually
 * toward targetroto[t]. Main schedules next every seven seconds, which moves t on to the following
 * waypoint.
 */
using UnityEngine;

[System.Serializable]
public class b52nav : MonoBehaviour {
	
	
	public GameObject[] targetroto;
	public float speed;
	public bool able;
	public bool track;
	public int t;
	
	public b52nav(){
		able=true;
		track=true;
	}

	
	public virtual void  Update (){
		
		if(track){
			var rot = Quaternion.LookRotation(targetroto[t].transform.position - transform.position);
			// Slerp by speed times frame time eases toward the waypoint instead of snapping; e.g.
			// speed 2 at 60 fps closes about 3% of the remaining angle each frame.
			transform.rotation = Quaternion.Slerp(transform.rotation, rot, speed * Time.deltaTime);
		}
		
	}
	/// <summary>
	/// Advances the waypoint index, back to the first after the last.
	/// </summary>
	public virtual void  next (){
		t++;
		if(t>=targetroto.Length)
			t=0;
	}
	
	public virtual void  Main (){
		
		
		
		InvokeRepeating("next",7,7);
	}
}
