using UnityEngine;

[System.Serializable]
public class followobject : MonoBehaviour {
	public Transform target;
	public Transform myt;
	public followobject() { }
	public void Start() {
		myt = this.transform;
	}
	/// <summary>
	/// Only x and z follow the target; y keeps this object's own height.
	/// </summary>
	public void LateUpdate() {
		if (target != null) {
			float a;
			Vector3 g;
			Vector3 i;
			a = target.position.x;
			g = myt.position;
			g.x = a;
			myt.position = g;
			a = target.position.z;
			i = myt.position;
			i.z = a;
			myt.position = i;
		} //end if
	} //function
	public void Main() {
	}
} //class
