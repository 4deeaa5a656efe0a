/*
 * Each timer tick bumps a shared counter and steps a texture offset down by 0.1, wrapping it to
 * 0.9.
 */
using UnityEngine;

public class lb : MonoBehaviour {

	public float inter;
	public float t;

	public void Main ()
	{
		InvokeRepeating("timer",inter,inter);
	}
	
	public void timer ()
	{
		
		spmaster.timer +=1;
		
		t -= 0.1f;
	
	
		if (t <= -0.1f)
			t = 0.9f;
	
		renderer.material.mainTextureOffset = new Vector2(t, 0);
	}

}
