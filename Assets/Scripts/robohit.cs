/*
 * When the Player enters, crossfades robotop into anim and plays its sound. theanim records anim
 * and returns to idle four seconds later.
 */
using UnityEngine;
[System.Serializable]
public class robohit : MonoBehaviour {

public string anim;
public string idle = "roboidle";
public GameObject robotop;

public string theanim = "roboidle";
public void Start() {
}
public void OnTriggerEnter (Collider other) {
if (other.gameObject.tag == "Player") {
robotop.animation.CrossFade(anim);
theanim = anim;
robotop.audio.Play();
Invoke("reset", 4);
}
}
public void reset() {
theanim = idle;
}
}
