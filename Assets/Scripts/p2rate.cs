/*
 * Shows player two's star rank. The kill count comes from a scene object tagged "p2rate" rather
 * than from PlayerPrefs, and it is read only while mpmaster.gamestart is true. find is run once
 * from Awake and every three seconds from Main. It looks up the tagged object, reads its local x
 * position as the kill count, and hands that count to checkstars. When the game has not started,
 * nostars hides every star.
 */
using UnityEngine;

public class p2rate : MonoBehaviour {

	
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
	/// The object whose localPosition.x carries player two's kill count. It is cached after the
	/// first successful lookup.
	/// </summary>
	public GameObject p2rateobj;
	/// <summary>
	/// Set once p2rateobj has been found. While this is true, find stops searching and reads the
	/// value instead.
	/// </summary>
	public bool found;
	
	void  Awake (){

			find ();
			}



	/// <summary>
	/// The read branch comes before the lookup branch. So on the call that first finds the object,
	/// nothing is read, and the stars update on the next call three seconds later.
	/// </summary>
	void  find (){
		
		
		if ( mpmaster.gamestart){
			
			if (found)	{
				// The cast truncates toward zero, so a position of 45.7 gives 45 kills and four
				// stars.
				mpmaster.p2kills = (int) 	p2rateobj.transform.localPosition.x;
				print ("mpmaster.p2kills  "+mpmaster.p2kills);
				checkstars ();
				}
			
			
			// If the tag lookup returns null, found stays false and the search repeats on the next
			// call.
			if ( ! found) {
				p2rateobj = GameObject.FindWithTag ("p2rate");
				if (p2rateobj == null)	found = false;
				if (p2rateobj != null)	found = true;
				}

			
			
			}
		
		else   {
				// Before the game starts, all ten stars are hidden. During play, checkstars shows
				// at least one star even at zero kills.
				nostars();
			}
		
		
		}

	
	void  nostars (){
		s1.renderer.enabled = false;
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

	
	/// <summary>
	/// Uses the same tier table as player one. The last passing block wins, so 600 or fewer kills
	/// but more than 400 gives nine stars, and exactly 5 gives two.
	/// </summary>
	void  checkstars (){
		
		if (mpmaster.p2kills < 5) {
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
		
		if (mpmaster.p2kills >= 5) {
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
		
		if (mpmaster.p2kills > 20) {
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
		
		if (mpmaster.p2kills > 40) {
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
		
		if (mpmaster.p2kills > 60) {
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
		
		
		
		if (mpmaster.p2kills > 80) {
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
		
		if (mpmaster.p2kills > 100) {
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
		
		
		if (mpmaster.p2kills > 200) {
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
		
		if (mpmaster.p2kills > 400) {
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
		
		if (mpmaster.p2kills > 600) {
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

	void  Main (){
		
		// Repeats find every 3 seconds, starting after 3 seconds.
		InvokeRepeating("find",3,3);}
	
}
