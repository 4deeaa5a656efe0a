using UnityEngine;

public class dragondieposy : MonoBehaviour {

	public virtual void Awake () {
		// Lifts the object 100 world units once, when it wakes.
		float yy= transform.position.y+100;
		Vector3 tt=transform.position; float rr; tt.y=rr=yy; transform.position=tt;
		
	}
	public virtual void Main() {
	}
}
