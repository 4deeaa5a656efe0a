/*
 * Starts a repeating timer and a delayed end call. Ticks step a texture offset down and hide the
 * renderer at zero, and endmission destroys two objects and loads the score level.
 */
using UnityEngine;

public class timerm : MonoBehaviour {


	public int inter=61;//time
	public int inter2=60;//loop
	
	public float end;
	public bool endy;
	
	public float t;
	
	public GameObject time1;
	public GameObject time2;
	
	public float gemcount;
	

	public void Main ()
	{
		
		InvokeRepeating("timer",inter,inter2);
		
		Invoke("endmission",end);
	}
	
	public void timer ()
	{
		// endy stops further ticks once the mission has ended.
		if (!endy) {
		inter -= 3;
		
		print("inter" + inter);
		
		t -= 0.1f;
	
	
		if (t <= 0)
			
			renderer.enabled = false;
	
		renderer.material.mainTextureOffset = new Vector2(t, 0);
		}
	}
	
	public void endmission ()
	{
	
		endy = true;
		
		Destroy(time1);
		Destroy(time2);
		
		Application.LoadLevel("scoreend");
	}

}
