/*
 * cycparts plays the explosion and fire particles, spawns xplo2 after a third of a second, and
 * after another third stops only the explosion particles.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cycexplosion : MonoBehaviour {
	
	public ParticleSystem  xplo;
	public ParticleSystem  fire;
	
	public GameObject xplo2;
	
	public virtual IEnumerator  cycparts (){
		
		xplo.Play();
		fire.Play();
		
		yield return new WaitForSeconds(0.33f);
		
		Instantiate(xplo2,transform.position,transform.rotation);
		
		yield return new WaitForSeconds(0.33f);
		
		xplo.Stop();
		
	}
}
