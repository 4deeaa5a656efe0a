/*
 * Reads the saved dpad setting into a shared flag and picks the background material. A Player
 * entering the trigger switches the setting off and saves 0.
 */
using UnityEngine;

public class tilt : MonoBehaviour {

	public Material mat1;
	public Material mat2;

	public GameObject bg;

	public int pp;
	
 	public void Awake()
	{

		// GetInt returns 0 when the key is absent, so a first run takes the off branch.
		pp = PlayerPrefs.GetInt("dpad");

		if (pp == 1)
		{
		
		spmaster.dpad = true;
		
		bg.renderer.material = mat2;
		print("dpad is true");
		
		}
		
		if (pp == 0)
		{
		
		spmaster.dpad = false;
		
		print("dpad is false");
			
		bg.renderer.material = mat1;
			
		}
	}

	public void OnTriggerEnter (Collider other)
	{

		if(other.gameObject.tag == "Player")
		{
		
			audio.Play();
			
			spmaster.dpad = false;

			bg.renderer.material = mat1;
			
			PlayerPrefs.SetInt("dpad", 0);
			
		}
		
	}

}
