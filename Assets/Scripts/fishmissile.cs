/*
 * Drives a homing missile. After a random start delay it thrusts forward while facing the object
 * tagged target; at 6 s it switches to a downward pull, and at 15 s it removes itself. Collisions
 * count only 1.5 s after arming. A mine, enemy bot or world spawns xplo and destroys the missile;
 * the floor hides it and spawns splash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class fishmissile : MonoBehaviour {
	public float t;
	public float offset;
	public GameObject xplo;
	public GameObject splash;
	public GameObject targety;
	public bool able;
	public bool ablecollider;
	public bool downy;
	public fishmissile() {
		t = 55;
	}
	public IEnumerator Start() {
		rigidbody.mass = 0.1f;
		// Looked up once here; FixedUpdate turns toward it on every step until down sets downy.
		targety = GameObject.FindWithTag("target");
		yield return new WaitForSeconds(UnityEngine.Random.Range(0, 0.5f));
		able = true;
		Invoke("down",6);
		Invoke("destro",15);
		yield return new WaitForSeconds(1.5f);
		ablecollider = true;
	}
	/// <summary>
	/// Nothing moves until able is set. Once downy is set, thrust and steering stop and only the
	/// downward force remains.
	/// </summary>
	public void FixedUpdate() { if (able) if (downy) {
				rigidbody.AddForce(0, -55, 0);
			} else {
				rigidbody.AddRelativeForce(offset, 0, 50);
				transform.LookAt(targety.transform);
			}
	}
	public void down() {
		downy = true;
	}
	public void destro() {
		Destroy(gameObject);
	}
	public void OnTriggerEnter( Collider other) {
		if (ablecollider) {
			Debug.Log ("fish missile ablecollider" +other.gameObject.tag);
			if (other.gameObject.tag == "mine" || other.gameObject.tag == "enemybot" || other.gameObject.tag == "world" ) {
				Debug.Log ("fish missile bomb happened");
				Instantiate(xplo, transform.position, transform.rotation);
				destro();
			} //end if
			
			if (other.gameObject.tag == "floor"  ) {
				renderer.enabled = false;
				Instantiate(splash, transform.position, transform.rotation);
			} //end if
		} //end if fishmissile
	} //function
	public void Main() {
	}
} //class
