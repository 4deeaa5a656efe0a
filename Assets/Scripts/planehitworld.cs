/*
 * On the first Player contact, starts dam's destruction coroutine and makes this trigger solid.
 */
using UnityEngine;
[System.Serializable]
public class planehitworld : MonoBehaviour {
public bool once;
public spdamage dam;
public void OnTriggerEnter (Collider other) {
if (other.gameObject.tag == "Player" && once == false) {
once = true;
StartCoroutine(dam.destro());
gameObject.collider.isTrigger = false;
}

}
}
