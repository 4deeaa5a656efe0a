using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class gosplashsmall : MonoBehaviour {
	public GameObject splashradial2;
	public bool able;
	public float i;
	public gosplashsmall() {
	}
	public void Awake() {
		transform.eulerAngles = new Vector3(90,0,0);
	}
	public IEnumerator Start() {
		audio.Play();
		float a;
		Color g;
		Color n;
		a = 0.2f;
		g = renderer.material.color;g.a = a;
		renderer.material.color = g;
		yield return null;
		yield return null;
		a = 0.5f;
		n = renderer.material.color;
		n.a = a;
		renderer.material.color = n;
		animation.Rewind();
		animation.Play();
		float b;
		Vector3 gg;
		// Same fade as gosplash, but the water height is -104.5.
		b = -104.5f;
		gg = transform.position;
		gg.y = b;
		transform.position = gg;
		i = 1;
		while (i>0)
		{
			yield return null;
			float c;
			Color ggg;
			c = i;
			ggg = renderer.material.color;ggg.a = c;
			renderer.material.color = ggg;
			c = i;
			ggg = splashradial2.renderer.material.color;ggg.a = c;
			splashradial2.renderer.material.color = ggg;
			// About 200 frames from full alpha to zero, frame rate dependent; then 7 seconds
			// before removal.
			i = i - 0.005f;
		}
		yield return new WaitForSeconds(7);
		Destroy(gameObject);
	}
	public void reset() {
		able = false;
	}
	public void Main() {
	}
}
