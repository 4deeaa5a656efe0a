/*
 * Stops the particle emitter 15 seconds after start, then destroys the object 10 seconds later.
 */
using UnityEngine;
using System.Collections;

public class deadsmoketrail : MonoBehaviour {

	
	
	public IEnumerator Start ()
	{
	yield return new WaitForSeconds(15);
	
	particleEmitter.emit = false;
	
	yield return new WaitForSeconds(10);
	
	Destroy(this.gameObject);
		

	}

}
