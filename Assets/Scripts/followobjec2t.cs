/*
 * Copies target's position onto the cached transform every frame; there is no null check, so
 * target must be set.
 */
using UnityEngine;

[System.Serializable]
public class followobjec2t : MonoBehaviour {
	public Transform target;
	public Transform myt;
	public followobjec2t() {
	}
	public void Start() {
		myt = transform;
	}
	public void Update() {
		myt.position = target.position;
	}
	public void Main() {
	}
} //class
