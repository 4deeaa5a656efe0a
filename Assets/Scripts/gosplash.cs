using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class gosplash : MonoBehaviour {
	public GameObject splashradial2;
	public bool able;
	public float i;
	public gosplash() {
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
		// Two frames at 0.2 alpha pass before the splash goes to 0.5 and the animation restarts.
		yield return null;
		yield return null;
		a = 0.5f;
		n = renderer.material.color;
		n.a = a;
		renderer.material.color = n;
		animation.Rewind();
		animation.Play();
		int b;
		Vector3 gg;
		// The splash is pinned to water height -96 whatever its spawn height.
		b = -96;
		gg = transform.position;
		gg.y = b;
		transform.position = gg;
		// Alpha drops 0.005 per frame, so the fade lasts about 200 frames.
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
