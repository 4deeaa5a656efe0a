/*
 * Sets a named animation's speed on Awake; once Main runs, faster multiplies it by incr every
 * inter seconds, e.g. 1, 1.1, 1.21 with incr 1.1.
 */
using UnityEngine;

public class doorspeed : MonoBehaviour {

	public string animationname;
	public float speedy;
	public float inter;
	public float incr;
	
	public virtual void Awake () {
		GetComponent<Animation>()[animationname].speed=speedy;
	}
	
	public virtual void faster () {
		speedy=speedy*incr;
		GetComponent<Animation>()[animationname].speed=speedy;
	}
	
	public virtual void Main() {
		InvokeRepeating("faster",inter,inter);
	}
}
