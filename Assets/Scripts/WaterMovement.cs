using UnityEngine;

[System.Serializable]
public class WaterMovement : MonoBehaviour {
	
	public float speed = 0.7f; //Speed of water movement
	public float alpha = 0.5f; //transparency of water
	public float waveScale = 3; //scale of water pattern
	
	// Update is called once per frame
	public virtual void Update () {
		
	// Offset rises and falls between 0 and 15. At speed 0.7 and time 10 it is 1.05.
	float offset = Mathf.PingPong(Time.time*speed, 100)*0.15f;
	gameObject.renderer.material.mainTextureOffset = new Vector2(offset, offset);
	// Color is a struct, so it is edited and then reassigned.
	Color waterColor = gameObject.renderer.material.color;
	waterColor.a = alpha;
	gameObject.renderer.material.color = waterColor;
	gameObject.renderer.material.mainTextureScale = new Vector2(waveScale, waveScale);
	}
	public virtual void Main(){}
}
