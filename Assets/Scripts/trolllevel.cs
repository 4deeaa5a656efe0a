/*
 * When a Player enters the trigger, destroys it, swaps this object's material, plays a sound and
 * loads skybattleslevel6 one second later.
 */
using UnityEngine;
using System.Collections;

public class trolllevel : MonoBehaviour {

	public bool able;
	
	public bool once;
	
	public string level;
	
	public float xx;
	public float os;
	
	public Material mat;
	
	public void Awake ()
	{
	
	
	}

 	public trolllevel() {
		
		xx = 0.475f;
	}

	public void Start ()
	{
		able = true;
	}
	
	public IEnumerator loady ()
	{
		
		renderer.material = mat;
		
		audio.Play();
		
		yield return new WaitForSeconds(1);
		
		Application.LoadLevel(level);
		
	}
	
	public void OnTriggerEnter (Collider other)
	{
		print("level" + level);
		
		if (other.gameObject.tag == "Player")
			
		{
			
			// The level field is overwritten here, so any value set earlier is replaced.
			level = "skybattleslevel6";
			
			Destroy(other.gameObject);
			
			StartCoroutine( loady() );
			
			
			
		}
		
	}

}
