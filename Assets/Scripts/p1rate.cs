/*
 * Shows player one's star rank from a kill count. Awake loads the count from PlayerPrefs into the
 * shared static mpmaster.p1kills. checkstars then turns on between one and ten star renderers,
 * based on thresholds. Main schedules checkstars to repeat every three seconds, so the stars
 * follow later changes to mpmaster.p1kills.
 */
using UnityEngine;

public class p1rate : MonoBehaviour {

	
	/// <summary>
	/// The ten star objects s1 to s10, in rank order. Each needs a renderer, because checkstars
	/// sets renderer.enabled on all ten every time it runs.
	/// </summary>
	public  GameObject s1;
	public  GameObject s2;
	public  GameObject s3;
	public  GameObject s4;
	public  GameObject s5;
	public  GameObject s6;
	public  GameObject s7;
	public  GameObject s8;
	public  GameObject s9;
	public  GameObject s10;


	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a first run shows one star.
	/// </summary>
	void  Awake (){

					mpmaster.p1kills = PlayerPrefs.GetInt ("p1kills");
					checkstars();

			}
	
	/// <summary>
	/// The blocks run top to bottom. Each block sets all ten stars, so the last block whose test
	/// passes decides the result, and the order must stay ascending. Example: 45 kills passes the
	/// &gt;=5, &gt;20 and &gt;40 tests and fails &gt;60, which leaves four stars. Exactly 20 kills
	/// shows two stars, because the tests from 20 up are strict. Negative counts show one star.
	/// </summary>
	void  checkstars (){
		
		if (mpmaster.p1kills < 5) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = false;
			s3.renderer.enabled = false; 
			s4.renderer.enabled = false; 
			s5.renderer.enabled = false; 
			s6.renderer.enabled = false; 
			s7.renderer.enabled = false;
			s8.renderer.enabled = false; 
			s9.renderer.enabled = false; 
			s10.renderer.enabled = false; 
			}

		if (mpmaster.p1kills >= 5) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = true;
			s3.renderer.enabled = false; 
			s4.renderer.enabled = false; 
			s5.renderer.enabled = false; 
			s6.renderer.enabled = false; 
			s7.renderer.enabled = false;
			s8.renderer.enabled = false; 
			s9.renderer.enabled = false; 
			s10.renderer.enabled = false; 
			}

		if (mpmaster.p1kills > 20) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = true;
			s3.renderer.enabled = true; 
			s4.renderer.enabled = false; 
			s5.renderer.enabled = false; 
			s6.renderer.enabled = false; 
			s7.renderer.enabled = false;
			s8.renderer.enabled = false; 
			s9.renderer.enabled = false; 
			s10.renderer.enabled = false; 
			}
		
		if (mpmaster.p1kills > 40) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = true;
			s3.renderer.enabled = true;
			s4.renderer.enabled = true;
			s5.renderer.enabled = false; 
			s6.renderer.enabled = false; 
			s7.renderer.enabled = false;
			s8.renderer.enabled = false; 
			s9.renderer.enabled = false; 
			s10.renderer.enabled = false; 
			}

		if (mpmaster.p1kills > 60) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = true;
			s3.renderer.enabled = true;
			s4.renderer.enabled = true;
			s5.renderer.enabled = true; 
			s6.renderer.enabled = false; 
			s7.renderer.enabled = false; 
			s8.renderer.enabled = false; 
			s9.renderer.enabled = false; 
			s10.renderer.enabled = false; 
			}


		
		if (mpmaster.p1kills > 80) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = true;
			s3.renderer.enabled = true;
			s4.renderer.enabled = true;
			s5.renderer.enabled = true; 
			s6.renderer.enabled = true; 
			s7.renderer.enabled = false;
			s8.renderer.enabled = false; 
			s9.renderer.enabled = false; 
			s10.renderer.enabled = false; 
			}

		if (mpmaster.p1kills > 100) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = true;
			s3.renderer.enabled = true;
			s4.renderer.enabled = true;
			s5.renderer.enabled = true; 
			s6.renderer.enabled = true; 
			s7.renderer.enabled = true; 
			s8.renderer.enabled = false; 
			s9.renderer.enabled = false; 
			s10.renderer.enabled = false; 
			}
		
		
		if (mpmaster.p1kills > 200) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = true;
			s3.renderer.enabled = true;
			s4.renderer.enabled = true;
			s5.renderer.enabled = true; 
			s6.renderer.enabled = true; 
			s7.renderer.enabled = true;
			s8.renderer.enabled = true; 
			s9.renderer.enabled = false; 
			s10.renderer.enabled = false; 
			}
		
		if (mpmaster.p1kills > 400) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = true;
			s3.renderer.enabled = true;
			s4.renderer.enabled = true;
			s5.renderer.enabled = true; 
			s6.renderer.enabled = true; 
			s7.renderer.enabled = true;
			s8.renderer.enabled = true; 
			s9.renderer.enabled = true; 
			s10.renderer.enabled = false; 
			}

		// Above 600 kills all ten stars are lit, and no higher tier exists.
		if (mpmaster.p1kills > 600) {
			s1.renderer.enabled = true;
			s2.renderer.enabled = true;
			s3.renderer.enabled = true;
			s4.renderer.enabled = true;
			s5.renderer.enabled = true; 
			s6.renderer.enabled = true; 
			s7.renderer.enabled = true;
			s8.renderer.enabled = true; 
			s9.renderer.enabled = true; 
			s10.renderer.enabled = true; 
			}




			}

	
	/// <summary>
	/// Fires checkstars first after 3 seconds and then every 3 seconds.
	/// </summary>
	void  Main (){


		InvokeRepeating("checkstars",3,3);}

}
