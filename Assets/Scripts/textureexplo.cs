/*
 * Plays a billboard explosion. goexplo turns on stepping, plays the sound after 0.25 seconds,
 * shows te, and destroys the object 2 seconds later. While able is set, Update faces the camera
 * and moves te's texture offset down by 0.083 per frame until t reaches 0.
 */
using UnityEngine;
using System.Collections;

public class textureexplo : MonoBehaviour {

	public float t	 ;

	public Transform target;

	public GameObject te;


	public textureexplo() {
		t = 0.913f ;

				}

	public float roto	 ;

	
	/// <summary>
	/// The pitch is picked at random between 0.6 and 1.2, so repeated explosions sound different.
	/// The camera is found by the MainCamera tag, and LookAt depends on it.
	/// </summary>
	public void Awake() {
		te.renderer.enabled = false;
				audio.pitch = Random.Range(0.6f, 1.2f);

		cam = GameObject.FindWithTag("MainCamera");



		}


	public void Start(){
		
		}
	


	public GameObject cam;
	public GameObject xplo;
	
	
	

	public bool able;

	public IEnumerator goexplo() {
		print (" explo airship hit");
		able = true;
		// From 0.996, steps of 0.083 bring t to about 0 in twelve frames. Stepping begins as soon
		// as able is set, during the 0.25-second wait.
		t  = 0.996f;
	yield return new WaitForSeconds(0.25f);
		audio.Play ();

		transform.LookAt(cam.transform.position); 

		te.renderer.enabled = true;

		Invoke ("kill",2);

		
		}


	public void Update() {


		if (able) {
			transform.LookAt(cam.transform.position);

						if (t > 0) {
								t -= 0.083f; 
								te.renderer.material.mainTextureOffset = new Vector2 (0, t);
						} 
				}
		
				}

	/// <summary>
	/// Moves the texture offset by one step of the same size as Update uses, for callers outside
	/// the per-frame loop.
	/// </summary>
	public void go() {
		
		if (t > 0) {
						
						t -= 0.083f; 
			te.renderer.material.mainTextureOffset = new Vector2 (0, t);
						
				} 
		}
	
	public void LateUpdate() {
		
		
	
		}


	public void kill() {
		
		
		Destroy (gameObject);
		
		
		}





	public void Main (){

		}
}
