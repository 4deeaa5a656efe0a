/*
 * Collects gem triggers: each gem below the howmanygems cap raises spmaster.gemcount, widens the
 * gemscale bar, plays a sound and is destroyed. Enough gems plus boss kills, or enough gems in
 * level 12 after levelend, start nextlevel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class gems : MonoBehaviour {
	public GameObject ss;
	public Transform gemscale;
	public float howmanygems;
	public float howmanybosskills;
	public float gemscaleinter;
	public GameObject fade;
	public GameObject gui;
	public bool once;
	public gems() { }
	public void Start() {
		// Each gem adds an equal share of 0.49 to the bar's x scale; with 7 gems, each adds 0.07.
		gemscaleinter = 0.49f / howmanygems;
	}
	public void OnTriggerEnter( Collider other) {
		if (other.gameObject.tag == "gem") {
			if (!(spmaster.gemcount >= howmanygems)) {
				spmaster.gemcount++;
				Vector3 scale = gemscale.transform.localScale;
				scale.x = gemscale.transform.localScale.x + gemscaleinter;
				gemscale.localScale = scale;
				ss.audio.Play();
				Destroy(other.gameObject);
				if (!spmaster.levelend) {
					if (spmaster.gemcount >= howmanygems) {
						if (spmaster.bosskills >= howmanybosskills) {
							if (!once) StartCoroutine(nextlevel());
						}
					} //end if
				} //end if
				if (spmaster.level == 12  )
				if (spmaster.levelend) {
					if (spmaster.gemcount >= howmanygems) {
						if (!once) StartCoroutine(nextlevel());
					}
				}
			} //end if
		} //end if for the gem tag
	} //function
	public IEnumerator nextlevel() {
		print ("next level");
		// Setting once first stops later gems from starting the sequence again. The high drag
		// holds the root body nearly still during the 3 s fade.
		once = true;
		transform.root.rigidbody.drag = 500;
		spmaster.levelend = true;
		fade.renderer.enabled = true;
		fade.animation.Play();
		yield return new WaitForSeconds(3);
		Application.LoadLevel("score");
	}
	public void Main() {
	}
} //class
