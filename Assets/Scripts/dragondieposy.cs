/*
 * Lifts the object 100 world units upward as soon as it awakes.
 */
using UnityEngine;

public class dragondieposy : MonoBehaviour {

	public virtual void Awake () {
		Vector3 pos=transform.position; pos.y=transform.position.y+100; transform.position=pos;
		
	}
	public virtual void Main() {
	}
}
