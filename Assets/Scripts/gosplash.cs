/*
 * Plays a splash. The object is laid flat, plays its sound and animation, moves to height -96,
 * fades its own and splashradial2's alpha from 1 to 0, then destroys itself 7 s later.
 */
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
		Color color = renderer.material.color;color.a = 0.2f;
		renderer.material.color = color;
		// Two frames at alpha 0.2 before the alpha rises to 0.5 and the animation restarts.
		yield return null;
		yield return null;
		color = renderer.material.color;
		color.a = 0.5f;
		renderer.material.color = color;
		animation.Rewind();
		animation.Play();
		Vector3 pos = transform.position;
		pos.y = -96;
		transform.position = pos;
		i = 1;
		// Steps of 0.005 per frame take about 200 frames to reach zero, around 3.3 s at 60 fps.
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
