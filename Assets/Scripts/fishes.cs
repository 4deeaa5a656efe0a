/*
 * Drives a sea boss with two attacks picked at random while bosskills is 0. fish1 lines up with
 * the target, plays fish1 and fires the missile three seconds later. fish2 turns f2 to one of
 * three headings, plays its animation and repeats a sound on a delay chain. Either attack starts
 * only when neither fish1 nor searock1 is playing, so attacks do not overlap.
 */
using UnityEngine;
using System.Collections;

public class fishes : MonoBehaviour {
	public Transform target;
	public Transform myt;
	public float speedy;
	
	public ParticleSystem spl;
	public GameObject roar;
	
	public int randy;
	public int randy2;
	
	public float delay1;
	public float delay2;
	public float delay3;
	
	
	public GameObject f2;
	public firefishmissile missile;
	public virtual void Awake () {
		// Awake resets the global boss kill count, so check keeps attacking until something raises
		// it.
		spmaster.bosskills=0;
		GetComponent<Animation>()["fish1"].speed=speedy;
	}
	public virtual void check () {
		if(spmaster.bosskills==0){
		randy=Random.Range(0,20);
		// Range(0,20) gives 0 to 19, so each attack has an even chance.
		if(randy<10)
		StartCoroutine(fish1());
		else StartCoroutine(fish2());
			
		}
	}

	
	public virtual IEnumerator fish1() {
		
		if(!GetComponent<Animation>().IsPlaying("fish1") && !f2.GetComponent<Animation>().IsPlaying("searock1")){
		
		Vector3 pos= myt.transform.position; pos.z=target.position.z; myt.transform.position=pos;
		
			pos= myt.transform.position; pos.x=target.position.x; myt.transform.position=pos;

			GetComponent<Animation>().CrossFade("fish1");
			
			StartCoroutine(blow());
			
			yield return new WaitForSeconds(3);
			missile.fire();

	}
	
	}
	
		public virtual IEnumerator fish2() {
		
		if(!f2.GetComponent<Animation>().IsPlaying("searock1") && !GetComponent<Animation>().IsPlaying("fish1")){
		
		
			// Integer Range(1,4) yields 1 to 3, one per heading.
			randy2=Random.Range(1,4);
			if(randy2==1){
				Vector3 angles=  f2.transform.eulerAngles; angles.y=180; f2.transform.eulerAngles=angles;
			}
			if(randy2==2){
				Vector3 angles=  f2.transform.eulerAngles; angles.y=300; f2.transform.eulerAngles=angles;
			}
			if(randy2==3){
				Vector3 angles=  f2.transform.eulerAngles; angles.y=100; f2.transform.eulerAngles=angles;
			}
			f2.GetComponent<Animation>().Play();
			yield return new WaitForSeconds(1);
			GetComponent<AudioSource>().Play();

			roar.GetComponent<AudioSource>().Play();


			yield return new WaitForSeconds(delay1);
			GetComponent<AudioSource>().Play();
		
		
		
			yield return new WaitForSeconds(delay2);
			GetComponent<AudioSource>().Play();
		
		
		
			yield return new WaitForSeconds(delay3);
			GetComponent<AudioSource>().Play();
		
		}
	
	}
	
	
	
	public virtual IEnumerator blow () {
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().Play();
	}
	
	public virtual void Main() {
		InvokeRepeating("check",8,5);
	}
}
