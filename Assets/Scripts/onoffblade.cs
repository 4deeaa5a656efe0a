/*
 * Every second, makes this collider a trigger while mpmaster.gamestart is true, and solid
 * otherwise.
 */
using UnityEngine;
[System.Serializable]
public class onoffblade : MonoBehaviour {

 public void check () {
 if (mpmaster.gamestart) {
collider.isTrigger = true;
} else {
collider.isTrigger = false;
}
}

 public void Awake () {
InvokeRepeating ("check", 1.0f, 1f);
}
}
