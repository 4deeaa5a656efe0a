using UnityEngine;


[System.Serializable]
public class fishdieroto : MonoBehaviour {
	public fishdieroto() {
	}
	public void Awake() {
		// Copies the yaw stored on spmaster at spawn time; later changes to it are not picked up.
		float a = spmaster.fishroto;
		Vector3 g = transform.eulerAngles;
		g.y = a;
		transform.eulerAngles = g;
		print ( " fish die roto y: " + spmaster.fishroto);
	}
	public void Main() {
	}
} //class
