/*
 * Spawns a splash at this object half a second after it enters a floor-tagged trigger. Entries in
 * the first second are ignored. able stays set through the delay and for two seconds after the
 * splash, so one landing gives one splash.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class piratesplradial : MonoBehaviour {
public GameObject splashradial;
public bool able;
public float i;
 public IEnumerator Start () {
 able = true;
 yield return new WaitForSeconds(1.0f);
 able = false;
 }

 public IEnumerator splash () {
able = true;
yield return new WaitForSeconds(0.5f);
Instantiate(splashradial, transform.position, transform.rotation);
StartCoroutine(reset());
 }

public void OnTriggerEnter (Collider other) {
if (other.gameObject.tag == "floor" && able == false) 
StartCoroutine(splash());
}

 public IEnumerator reset () {
  yield return new WaitForSeconds(2.0f);
 able = false;
 }
 
}
