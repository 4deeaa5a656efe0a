/*
 * Same splash sequence as the larger one, but placed at height -104.5. It fades its own and
 * splashradial2's alpha together, then destroys itself after a 7 s wait.
 */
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
		Color color = renderer.material.color;color.a = 0.2f;
		renderer.material.color = color;
		yield return null;
		// The object holds alpha 0.2 for two frames, then gets 0.5 and a rewound animation.
		yield return null;
		color = renderer.material.color;
		color.a = 0.5f;
		renderer.material.color = color;
		animation.Rewind();
		animation.Play();
		Vector3 pos = transform.position;
		pos.y = -104.5f;
		transform.position = pos;
		i = 1;
		// Subtracting 0.005 each frame ends the fade after roughly 200 frames, about 3.3 s at 60
		// fps.
		while (i>0)
		{
			yield return null;
			color = renderer.material.color;color.a = i;
			renderer.material.color = color;
			color = splashradial2.renderer.material.color;color.a = i;
			splashradial2.renderer.material.color = color;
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
