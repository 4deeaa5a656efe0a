/*
 * Once Main runs, check fires every 7 seconds after an initial 5. It places myt 1000 units past
 * target's local z at target's world x and replays the animation.
 */
using UnityEngine;

public class fish : MonoBehaviour {

	public Transform target;
	public Transform myt;
	public float speedy;
	
	public virtual void Awake () {
		GetComponent<Animation>()["fish1"].speed=speedy;
	}
	public virtual void check () {
		{
			{
				Vector3 pos= myt.transform.position; pos.z=target.localPosition.z+1000; myt.transform.position=pos;
		
				pos= myt.transform.position; pos.x=target.position.x; myt.transform.position=pos;
			GetComponent<Animation>().Play();
		}
	}
	}
	
	public virtual void Main() {
		InvokeRepeating("check",5,7);
	}
}
