/*
 * Calls way on the linked planegoround when an enemy-tagged object enters this trigger.
 */
using UnityEngine;
[System.Serializable]
public class planeway : MonoBehaviour {
public planegoround otherscript;


public void OnTriggerEnter (Collider other) {

if (other.gameObject.tag == "enemy")
otherscript.way();

}
}
