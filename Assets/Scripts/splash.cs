/*
 * A splash screen. It fades in, records the screen aspect ratio for later camera setup, and then
 * chooses the next scene. When mpmaster.report is set, that choice depends on comparing a
 * downloaded version string with mpmaster.version.
 */
using UnityEngine;
using System.Collections;

public class splash : MonoBehaviour {

	public float t	 ;
	public bool once;

	public string myText;

	public float aspecty;
	public float w	 ;
	public float h	 ;

	public string url;

	
	/// <summary>
	/// Awake computes the aspect ratio before Start classifies it. Both width and height are
	/// floats, so the division is not an integer division.
	/// </summary>
	public void Awake() {
		w = Screen.width;
		h = Screen.height;
		aspecty = w/h;
		}
	
	/// <summary>
	/// The ranges are open and don't overlap. 1024x768 gives 1.333 and "43", 1920x1080 gives 1.7778
	/// and "169", and 1280x800 gives 1.6 and "1610". A ratio outside every range leaves camaspect
	/// as it was.
	/// </summary>
	public void Start() {

		if (aspecty > 1.32f  ) if (aspecty < 1.34f  ) {
			print ("4 3");
			mpmaster.camaspect = "43"; 


			}

		
		if (aspecty > 1.77f  ) if (aspecty < 1.78f  ) {
			print ("169");
						mpmaster.camaspect = "169";

						}

		if (aspecty > 1.24f  ) if (aspecty < 1.26f  ) {
			mpmaster.camaspect = "54";
						print ("54");

						}

		
		if (aspecty > 1.49f  ) if (aspecty < 1.51f  ) {
			mpmaster.camaspect = "32";
			print ("32");
						
						}
		
		if (aspecty > 1.59f  ) if (aspecty < 1.67f  ) {
			mpmaster.camaspect = "1610";
			print ("1610");

						}

	}



	/// <summary>
	/// Alpha grows by 0.03 per frame, so it depends on frame rate. t passes 3 after about 100
	/// frames, and the once flag makes sure go starts only a single time.
	/// </summary>
	public void Update() {
				t += 0.03f;
		Color color = renderer.material.color; color.a = t; renderer.material.color = color;
				
			if (!once) if (t > 3 ){
				once = true;
				StartCoroutine(go());
				}
			
				}
	
	/// <summary>
	/// LoadLevel doesn't end this coroutine, so the steps below still run after the early mobile
	/// demo load. Without report, myText stays unset, and only the web check near the end can
	/// choose a scene.
	/// </summary>
	public IEnumerator	go() {


		if (mpmaster.demo) if (mpmaster.mobile) if (!mpmaster.report) Application.LoadLevel("menuspmpmobile");

		
		
		url = "http://www.studio.example/pcdemoskybattlesversion3.txt";
		if (mpmaster.mobile) url = "http://www.studio.example/androiddemoskybattlesversion3.txt";
		if (!mpmaster.demo) if (mpmaster.web) if (! mpmaster.mobile) url =  "http://www.studio.example/skybattlesweb.txt";

		


	
		
		if (mpmaster.report){
			print (url);
						WWW guiwww = new WWW (url);
						yield return guiwww;
						mpmaster.check = guiwww.text;
						
						myText = guiwww.text;
						print ("mytext"+myText);
						}

		
		// The one-second wait before loading the menu scene applies only when the fetched text
		// matches the version.
		if (myText == mpmaster.version) if (mpmaster.report)	{
			yield return new WaitForSeconds (1);
			if (! mpmaster.demo) Application.LoadLevel ("menu");
			if (mpmaster.demo) if ( ! mpmaster.mobile)	Application.LoadLevel ("menuspmp");
			if (mpmaster.demo) if (mpmaster.mobile)	Application.LoadLevel ("menuspmpmobile");
						}

		if (mpmaster.web) if (! mpmaster.report ) Application.LoadLevel ("menuspmp");

		
		if (myText != mpmaster.version) if (mpmaster.report)   Application.LoadLevel ("version");
		
	
		
		}
	
	public void Main (){

		}

}
