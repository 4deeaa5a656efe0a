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
				// z comes from the target's local position plus 1000, while x comes from the
				// target's world position.
				float zz=target.localPosition.z+1000;
				Vector3 tt= myt.transform.position; float rr; float oo; tt.z=rr=zz; myt.transform.position=tt;
		
				 zz=target.position.x;
				tt= myt.transform.position; rr= tt.x=zz; myt.transform.position=tt;
			// Plays the default clip.
			GetComponent<Animation>().Play();
		}
	}
	}
	
	public virtual void Main() {
		InvokeRepeating("check",5,7);
	}
}
