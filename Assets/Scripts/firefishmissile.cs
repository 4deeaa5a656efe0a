/*
 * Spawns the missile 50 units along world z from this object.
 */
using UnityEngine;

public class firefishmissile : MonoBehaviour {
	
	public GameObject missile;
	
	public virtual void fire () {
		Instantiate(missile, transform.position+new Vector3(0,0, 50), transform.rotation);
	}
	public virtual void Main() {
	}
}
