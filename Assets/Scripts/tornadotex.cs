using UnityEngine;

public class tornadotex : MonoBehaviour {
	
	public float scrollSpeed;
	public float offset;
	
	public tornadotex() {
		
		scrollSpeed = 0.5f;
	}

	public void Start ()
	{
		// A clip named tornado must exist on this object.
		animation["tornado"].speed = 0.4f;	
	}
	
	public void LateUpdate ()
	{
		// Runs after animation each frame and forces y rotation back to zero.
		Vector3 euler = transform.eulerAngles;
		euler.y = 0;
		transform.eulerAngles = euler;
	}
	
	public void tex ()
	{
		// tex is invoked every 0.05 s, so the offset grows by 3.5 a second.
		offset += 3.5f * 0.05f;
		renderer.material.mainTextureOffset = new Vector2(offset, 0);
	}
	
	public void Main ()
	{
		InvokeRepeating("tex",0.05f,0.05f);
	}
}
