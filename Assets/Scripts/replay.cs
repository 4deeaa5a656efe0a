/*
 * When the Player enters, plays a sound, waits a second, hides the cursor and loads a level chosen
 * by spmaster.level: 9 goes to 8, 8 to 10, 10 to 2, and 2 to 10. once makes later entries do
 * nothing.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class replay : MonoBehaviour {
public bool once;
 public void OnTriggerEnter (Collider other) {
 if (other.gameObject.tag == "Player")
 StartCoroutine(loady());
 }
 
public IEnumerator loady () {
if (once == false) {
once = true;
audio.Play();
yield return new WaitForSeconds(1);
Screen.showCursor = false;
print("do next");
once = true;
if (spmaster.level == 9){
Application.LoadLevel("skybattleslevel8");
}
if (spmaster.level == 8){
Application.LoadLevel("skybattleslevel10");
}
if (spmaster.level == 10){
Application.LoadLevel("skybattleslevel2");
}
if (spmaster.level == 2){
Application.LoadLevel("skybattleslevel10");
}
}
}
}
