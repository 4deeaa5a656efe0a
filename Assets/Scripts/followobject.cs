/*
 * Each LateUpdate moves this object to the target's x and z but keeps its own height. Nothing
 * happens while target is null.
 */
using UnityEngine;

[System.Serializable]
public class followobject : MonoBehaviour {
	public Transform target;
	public Transform myt;
	public followobject() { }
	public void Start() {
		myt = this.transform;
	}
	public void LateUpdate() {
		if (target != null) {
			Vector3 pos = myt.position;
			pos.x = target.position.x;
			myt.position = pos;
			pos = myt.position;
			pos.z = target.position.z;
			myt.position = pos;
		} //end if
	} //function
	public void Main() {
	}
} //class
