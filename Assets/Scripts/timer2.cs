/*
 * Each timer tick steps a texture offset down by 0.1, wrapping it to 0.5 at zero.
 */
using UnityEngine;

public class timer2 : MonoBehaviour {


	public int inter=11;
	public int inter2=10;
	
	public float t;
	

	public void Main ()
	{
		
		InvokeRepeating("timer",inter,inter2);
	}
	
	public void timer ()
	{
		inter -= 3;
		
		t -= 0.1f;
	
	
		if (t <= 0)
			t = 0.5f;
	
		renderer.material.mainTextureOffset = new Vector2(t, 0);
	}
}
