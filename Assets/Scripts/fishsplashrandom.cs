/*
 * Once Main is called, check flips able at an interval picked once between 7 and 14 s. Since that
 * beats the 5 s play time, each flip finds able cleared and starts a splash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class fishsplashrandom : MonoBehaviour {
	public bool able;
	public ParticleSystem part;
	public fishsplashrandom() { }
	public void check() {
		able = !able;
		if (able) StartCoroutine(splash());
		
	} //function
	public IEnumerator splash() {
		part.Play();
		yield return new WaitForSeconds(5);
		part.Stop();
		able = false;
	}
	public void Main() {
		InvokeRepeating("check",3,UnityEngine.Random.Range(7,15));
	}
} //class
