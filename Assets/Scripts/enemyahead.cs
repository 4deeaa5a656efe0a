/*
 * While the game has started, any enemyplane-tagged collider entering or staying in the trigger
 * starts the message's enemyahead animation unless it is already playing, so the warning repeats
 * without restarting.
 */
using UnityEngine;

public class enemyahead : MonoBehaviour {
	
	public object able;
	
	public GameObject message;
	
	public virtual void OnTriggerEnter (Collider other) {
		if(mpmaster.gamestart){
			if(other.gameObject.tag=="enemyplane"){
				print("warning");
				if(!message.GetComponent<Animation>().IsPlaying("enemyahead"))
					message.GetComponent<Animation>().Play("enemyahead");
		}
	}
	}
	
	public virtual void OnTriggerStay (Collider other) {
		if(mpmaster.gamestart){
			if(other.gameObject.tag=="enemyplane"){
				print("warning");
				if(!message.GetComponent<Animation>().IsPlaying("enemyahead"))
					message.GetComponent<Animation>().Play("enemyahead");
			}
		}
	}
	public virtual void Main() {
	
	
	}
	
}
