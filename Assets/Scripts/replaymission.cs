using UnityEngine;
using System.Collections;
[System.Serializable]
public class replaymission : MonoBehaviour {
public bool once;
public string url;
 public void OnTriggerEnter (Collider other) {
 if (other.gameObject.tag == "Player")
 StartCoroutine(loady());
 }
 
/// <summary>
/// Clears the score, waits a second for the sound, then reloads the scene for the current level.
/// </summary>
public IEnumerator loady () {
spmaster.score = 0;
Screen.showCursor = false;
audio.Play();
yield return new WaitForSeconds(1);
if (mpmaster.mobile) url = "http://www.studio.example/demoandroidreplay.txt";
		// A fire-and-forget request; the response is never read.
		if (mpmaster.report) {
var guiwww = new WWW(url);
		}
yield return new WaitForSeconds(1);
// Levels not listed here load nothing.
if (spmaster.level == 2) Application.LoadLevel("skybattleslevel2");
if (spmaster.level == 8) Application.LoadLevel("skybattleslevel8");
if (spmaster.level == 9) Application.LoadLevel("skybattleslevel9");
if (spmaster.level == 10) Application.LoadLevel("skybattleslevel10");
if (spmaster.level == 7) Application.LoadLevel("skybattleslevel7");
if (spmaster.level == 6) Application.LoadLevel("skybattleslevel6");
if (spmaster.level == 11) Application.LoadLevel("skybattleslevel11");
if (spmaster.level == 12) Application.LoadLevel("skybattleslevel12");
if (spmaster.level == 14) Application.LoadLevel("skybattleslevel14");
}
}
