/*
 * Acts as a level exit: a Player entering the trigger is destroyed, mat and a sound mark the exit,
 * and a level loads one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class fishlevel : MonoBehaviour {
	public bool able;
	public bool once;
	public string level;
	public float xx;
	public float os;
	public Material mat;
	public fishlevel() {
		xx = 0.475f;
	}
	public void Awake() { }
	public void Start() {
		able = true;
	}
	public IEnumerator loady() {
		renderer.material = mat;
		audio.Play();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(level);
	}
	public void OnTriggerEnter( Collider other) {
		if (other.gameObject.tag == "Player") {
			// The name is overwritten on every entry, so any inspector value for level has no
			// effect.
			level = "skybattleslevel10";
			Destroy(other.gameObject);
			StartCoroutine(loady());
		} //end if
	} //function
	public void Main() {
	}
} //class
