/*
 * Spawns a splash at source when this object leaves a floor-tagged trigger. Exits in the first
 * second after Start are ignored. Each splash also blocks repeats for two seconds, until reset
 * clears able.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class octthrowsplradial : MonoBehaviour {
public GameObject splashradial;
public bool able;
public float i;
public Transform source;
 public IEnumerator Start () {
 able = true;
 yield return new WaitForSeconds(1.0f);
 able = false;
 }
 
 
 public void OnTriggerExit (Collider other) {
 if (other.gameObject.tag == "floor" && able == false) {
Instantiate(splashradial, source.transform.position, transform.rotation);
able = true;
StartCoroutine(reset());
}
 
 }
 public IEnumerator reset () {
  yield return new WaitForSeconds(2.0f);
 able = false;
 }
 
}
