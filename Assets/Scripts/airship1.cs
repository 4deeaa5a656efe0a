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
		// Zeroing pitch and roll after LookAt keeps the ship level, turning only about y.
		var angles=transform.localEulerAngles;angles.x=0;transform.localEulerAngles=angles;
		//keep roll at zero
		angles=transform.localEulerAngles;angles.z=0;transform.localEulerAngles=angles;
	}
}
