/*
 * Gives a dying fish part random counter values when it wakes. Once Main schedules looper, each
 * tick pulls the part down with extra force while die is set. sink turns its collider off.
 */
using UnityEngine;

[System.Serializable]
public class fishdieparts : MonoBehaviour {
	public bool able;
	public int t;
	public int r;
	public bool die;
	public fishdieparts() {
		t = -2222;
	}
	public void Awake() {
		t = UnityEngine.Random.Range(-3222, -6444);
		r = UnityEngine.Random.Range(-5000, 5000);
	}
	public void looper() {  if (die) {
			rigidbody.AddForce(0, -66, 0);
			// t shrinks by 12% per tick toward zero; for example, -4000 becomes -3520.
			t = (int)(t * 0.88f);
		} //end if die
	} //function
	public void OnTriggerEnter( Collider other) {
		if (other.gameObject.tag == "floor") {
		} //end if
	} //function
	public void sink() {
		if (gameObject.collider!=null)
		gameObject.collider.enabled = false;
	} //function
	public void Main() {
		InvokeRepeating("looper",2,0.2f);
	}
} //class
