/*
 * On the cycparts message, hands the rigidbody to physics and plays the optional particles.
 */
using UnityEngine;

public class cyclopsparts : MonoBehaviour {
	public ParticleSystem part;
	public void cycparts(){
		rigidbody.isKinematic=false;
		if(part!=null)
		part.Play();
		
	}
	public void Main () {
	
	
	}
}
