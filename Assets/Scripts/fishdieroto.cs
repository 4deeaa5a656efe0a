/*
 * On wake, sets the object's yaw to the shared spmaster.fishroto, keeps its other angles and logs
 * the value.
 */
using UnityEngine;


[System.Serializable]
public class fishdieroto : MonoBehaviour {
	public fishdieroto() {
	}
	public void Awake() {
		Vector3 angles = transform.eulerAngles;
		angles.y = spmaster.fishroto;
		transform.eulerAngles = angles;
		print ( " fish die roto y: " + spmaster.fishroto);
	}
	public void Main() {
	}
} //class
