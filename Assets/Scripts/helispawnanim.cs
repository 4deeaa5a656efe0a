/*
 * Plays the helispawn animation at 1.5x speed on wake, then hides the object by scaling it to zero
 * after 3 s. spawn repeats that visible cycle on request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class helispawnanim : MonoBehaviour {
	public helispawnanim() { }
	public void Awake() {
		animation["helispawn"].speed = 1.5f;
		animation.Play();
	}
	public IEnumerator Start() {
		yield return new WaitForSeconds(3);
		transform.localScale = Vector3.zero;
	}
	public IEnumerator spawn() {
		transform.localScale = Vector3.one;
		animation.Play();
		yield return new WaitForSeconds(3);
		transform.localScale = Vector3.zero;
	}
	public void Main() {
	}
} //class
