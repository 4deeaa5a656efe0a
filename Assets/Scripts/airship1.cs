using UnityEngine;

[System.Serializable]
public class airship1 : MonoBehaviour {
	public Transform targety;
	[System.NonSerialized]
	public static float xx;
	[System.NonSerialized]
	public static float yy;

	public virtual void LateUpdate (){
		// always turn to lookat target
		transform.LookAt(targety);

		//reduce pitch to zero
		var tl=0;
		// Zeroing pitch and roll after LookAt keeps the ship level, turning only about y.
		var uu=transform.localEulerAngles;uu.x=tl;transform.localEulerAngles=uu;
		//keep roll at zero
		var tl2=0;
		var uu2=transform.localEulerAngles;uu2.z=tl2;transform.localEulerAngles=uu2;
	}
}
