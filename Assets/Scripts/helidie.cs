/*
 * Handles hits on a respawning helicopter. It stays hidden and untouchable for 3 s, then counts
 * missile hits. Once hits pass spmaster.helihitlimit, explo counts a kill, spawns xplo, hides the
 * model, turns spawnerparent by 22 degrees, moves root to spawner, plays the spawn animation and
 * shows the model again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class helidie : MonoBehaviour {
	public Transform root;
	public bool once;
	public GameObject xplo;
	public int hits;
	public GameObject viz;
	public Transform spawner;
	public Transform spawnerparent;
	public helispawnanim spawnanim;
	public helidie() { }
	public void Awake() {
		collider.enabled = false;
		viz.renderer.enabled = false;
	}
	public IEnumerator Start() {
		yield return new WaitForSeconds(3);
		collider.enabled = true;
		viz.renderer.enabled = true;
	}
	public void OnTriggerEnter( Collider other) {
		if (other.gameObject.tag == "missile") {
			if (once==false)
			check();
		} //end if
	} //function
	public IEnumerator explo() {
		spmaster.enemykill++;
		Instantiate(xplo, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.2f);
		viz.renderer.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Vector3 angles = spawnerparent.transform.eulerAngles;
		angles.y = spawnerparent.transform.eulerAngles.y + 22;
		spawnerparent.transform.eulerAngles = angles;
		// The spawner point has just been rotated with its parent, so each respawn lands 22
		// degrees further around.
		root.transform.position = spawner.position;
		yield return new WaitForSeconds(2.5f);
		StartCoroutine(spawnanim.spawn());
		yield return new WaitForSeconds(3);
		viz.renderer.enabled = true;
	}
	public void check() {
		hits++;
		if (hits>spmaster.helihitlimit) {
			// hits resets here, so each cycle needs the limit plus one hits; with a limit of 3,
			// the fourth hit explodes.
			hits = 0;
			StartCoroutine(explo());
		}
	}
	public void Main() {
	}
} //class
