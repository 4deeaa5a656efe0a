/*
 * Destroys its own object ten seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class turretexplosion : MonoBehaviour {

 	public IEnumerator Start ()
	{
	
		yield return new WaitForSeconds(10);
		Destroy(this.gameObject);
		
	}
}
