/*
 * Runs a plane's crash in two stages. godie frees its rigidbody, destroys three shooter objects
 * and sets die, after which Update pushes the plane downward every frame. The first contact with a
 * world- or floor-tagged trigger after that hides the plane, breaks ten dieparts pieces apart,
 * plays an explosion and nearly stops the root's three path animations.
 */
using UnityEngine;
using System.Collections;

public class dieplane : MonoBehaviour {
	
	
	public bool die;
	public GameObject shooter1;
	public GameObject shooter2;
	public GameObject shooter3;
	public GameObject root;
	public GameObject parenty;
	public GameObject explo;
	/// <summary>
	/// once guards godie and once2 guards the impact, so each stage runs a single time.
	/// </summary>
	public bool once;
	public bool once2;
	
	public GameObject re;
	
	public dieparts otherscript1;
	public dieparts otherscript2;
	public dieparts otherscript3;
	public dieparts otherscript4;
	public dieparts otherscript5;
	public dieparts otherscript6;
	public dieparts otherscript7;
	public dieparts otherscript8;
	public dieparts otherscript9;
	public dieparts otherscript10;

	public ParticleSystem bigx;
	public virtual void godie(){
		if(!once){
			once=true;
			rigidbody.isKinematic=false;
			Destroy(shooter1);
			Destroy(shooter2);
			Destroy(shooter3);
			die=true;
		}
	}
	
	public virtual void Update () {
		if(die)	
			rigidbody.AddForce(0,-100,0);
	}
	
	public virtual IEnumerator OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="world" || other.gameObject.tag=="floor")
		if(die && !once2){
			once2=true;
			GetComponent<Renderer>().enabled=false;
			print("die plane "+transform.rotation);

			Vector3 pos=re.transform.localPosition; pos.y=0; re.transform.localPosition=pos;
			re.GetComponent<AudioSource>().Play();
			StartCoroutine(otherscript1.godie());
			StartCoroutine(otherscript2.godie());
			StartCoroutine(otherscript3.godie());
			StartCoroutine(otherscript4.godie());
			StartCoroutine(otherscript5.godie());
			StartCoroutine(otherscript6.godie());
			StartCoroutine(otherscript7.godie());
			StartCoroutine(otherscript8.godie());
			StartCoroutine(otherscript9.godie());
			StartCoroutine(otherscript10.godie());
			// Waits one frame after starting the parts before moving the particle effect and
			// changing the animations.
			yield return null;

			if(bigx!=null){
				bigx.transform.localPosition=transform.localPosition;
				bigx.Play();
			}
			// A speed of .0001 leaves the path animations almost frozen without actually stopping
			// them.
			root.GetComponent<Animation>()["path1"].speed=.0001f;
			root.GetComponent<Animation>()["path2"].speed=.0001f;
			root.GetComponent<Animation>()["path3"].speed=.0001f;

		}
	}
	
	public virtual void Main() {
	}
}
