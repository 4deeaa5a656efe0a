/*
 * smoke plays the sound and switches on the particle emitter's emission.
 */
using UnityEngine;

[System.Serializable]
public class helismoke : MonoBehaviour {
	public helismoke() { }
	public void smoke() {
		audio.Play();
		particleEmitter.emit = true;
	}
	public void Main() {
	}
} //class
