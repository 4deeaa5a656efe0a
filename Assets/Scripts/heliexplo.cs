/*
 * Animates an explosion sprite that always faces the main camera. It starts hidden and plays its
 * sound at a random pitch after 0.25 s. Once Main is called, go scrolls the texture offset every
 * 0.08 s and kill removes the object after 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class heliexplo : MonoBehaviour {
	public float t;
	public Transform target;
	public GameObject te;
	public float roto;
	public GameObject cam;
	public GameObject xplo;
	public heliexplo() {
		t = 0.913f;
	}
	public void Awake() {
		te.renderer.enabled = false;
		audio.pitch = UnityEngine.Random.Range(0.6f, 1.2f);
		cam = GameObject.FindWithTag("MainCamera");
	}
	public IEnumerator Start() {
		t = 0.996f;
		yield return new WaitForSeconds(0.25f);
		audio.Play();
		transform.LookAt(cam.transform.position);
		te.renderer.enabled = true;
	}
	public void Update() {
		transform.LookAt(cam.transform.position);
	}
	public void go() {
		if (!(t<=0)) {
			// Starting from Start's 0.996, about 12 steps of 0.083 bring t to zero, after which
			// the offset stops changing.
			t-= (0.083f);
			te.renderer.material.mainTextureOffset = new Vector2(0,t);
		} //end if
	} //function
	public void LateUpdate() { }
	public void kill() {
		Destroy(gameObject);
	}
	public void Main() {
		InvokeRepeating("go",0.1f,0.08f);
		Invoke("kill",2);
	}
} //class
