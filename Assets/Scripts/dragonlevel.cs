/*
 * When the Player enters, the player object is destroyed, and loady swaps in mat, plays a sound
 * and loads skybattleslevel8 one second later. The level field is overwritten before loading.
 */
using UnityEngine;
using System.Collections;

public class dragonlevel : MonoBehaviour {
	public bool able;
	public bool once;
	public string level;
	public float xx=.475f;
	public float os;
	public Material mat;
	public virtual void Awake () {
	}
	public virtual void Start () {
		able=true;
		
	}
	public virtual IEnumerator loady () {
		GetComponent<Renderer>().material=mat;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(level);

	}

	public virtual void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="Player"  ){
			level="skybattleslevel8";
			Destroy(other.gameObject);
			StartCoroutine(loady());
		}
	}
	public virtual void Main() {
	}
}
