/*
 * A debris piece that godie turns loose: it gets three backward relative pushes of t a few frames
 * apart, and die then lets looper add downward force and shrink t. Touching the floor after dying
 * raises drag to 10, then sink lowers it to 2.75 and disables col's collider. The object destroys
 * itself 15 seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class dragondieparts : MonoBehaviour {
	public bool able;
	public int t=-2222;
	public int r;
	public bool die;
	public GameObject col;
	public virtual void Start () {
		Invoke("sink",1);
		Invoke("destro",15);
	}


	public virtual IEnumerator godie () {
		
		GetComponent<Rigidbody>().isKinematic=false;
		
		GetComponent<Rigidbody>().AddRelativeForce(0,0,t);
		
		yield return null;

		yield return null;
		yield return null;
		GetComponent<Rigidbody>().AddRelativeForce(0,0,t);
		
		yield return null;
		yield return null;
		yield return null;
		GetComponent<Rigidbody>().AddRelativeForce(0,0,t);

		yield return null;
		yield return null;
		yield return null;
		die=true;
	}

	public virtual void Awake () {
		t=Random.Range(-3222, -6444);
		r=Random.Range(-5000,5000);

	}
	public virtual void looper () {
		if(die){
			
			GetComponent<Rigidbody>().AddForce(0,-400,0);
			// Each looper tick scales t by .88 with truncation, e.g. -4000 becomes -3520.
			t=(int)(t*.88f);
		}

	}
		public virtual void OnTriggerEnter (Collider other) {
			if(other.gameObject.tag=="floor" && !able &&die){
				print("sink");
				GetComponent<Rigidbody>().drag=10;
				able=true;
				Invoke("sink",3);
			}
		}
		public virtual void sink () {
			GetComponent<Rigidbody>().drag=2.75f;

			if(col.gameObject.GetComponent<Collider>()!=null)
				col.gameObject.GetComponent<Collider>().enabled=false;

			
			
		}
		public virtual void destro () {Destroy(gameObject);}
		public virtual void Main() {
		InvokeRepeating("looper",2,.2f);
	}
}
