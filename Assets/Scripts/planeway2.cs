/*
 * Calls way on the linked planegoround2 when an enemy2-tagged object enters this trigger.
 */
using UnityEngine;
[System.Serializable]
public class planeway2 : MonoBehaviour {
public planegoround2 otherscript;


public void OnTriggerEnter (Collider other) {

if (other.gameObject.tag == "enemy2")
otherscript.way();

}
}
