/*
 * Each frame, after movement, this object turns to face targety and then snaps its position onto
 * pos.
 */
using UnityEngine;

[System.Serializable]
public class airship2 : MonoBehaviour {
	public Transform targety;
	public Transform pos;

	[System.NonSerialized]
	public static float xx;
	[System.NonSerialized]
	public static float yy;
	
	public virtual void LateUpdate (){
		// always turn to lookat the target
		transform.LookAt(targety);
		transform.position=pos.transform.position;
	}

}
