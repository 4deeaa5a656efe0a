/*
 * Once per second, and only after mpmaster.gamestart is set and both tagged planes exist, switches
 * the beam on when the Player is within rad. If the Player is out of range, the enemyplane gets
 * the same check. When on, the beam shows its renderer, plays its particles and takes the kill
 * tag. When off, it hides, stops and becomes Untagged.
 */
using UnityEngine;
[System.Serializable]
public class onoffbeam : MonoBehaviour {
public GameObject player1;
public GameObject player2;
public ParticleSystem part;
public float dist;
public float dist2;
public bool able;
public void Start () {
part.Stop();
}
public float rad;
public Transform target;
public void check () {

// The audio follows able as left by the previous check, so the sound lags the beam by up to a
// second.
if (audio.isPlaying == false && able == true)
audio.Play();
if (audio.isPlaying == true && able == false)
audio.Stop();


 if (mpmaster.gamestart) {
 	print("started");
player1 = GameObject.FindWithTag("Player");
player2 = GameObject.FindWithTag("enemyplane");

if (player1 != null && player2 != null) {
print("not nulled");
dist = Vector3.Distance(player1.transform.position, transform.position);

if (dist < rad) {
able = true;
gameObject.renderer.enabled = true;
gameObject.tag = "kill";
part.Play();
}
 
 if (dist >= rad) {
 	able = false;
 	gameObject.renderer.enabled = false;
 	part.Stop();
 	gameObject.tag = "Untagged";
 }

if (able == false) {
dist2 = Vector3.Distance(player2.transform.position, transform.position);

if (dist2 < rad) {
able = true;
gameObject.renderer.enabled = true;
part.Play();
gameObject.tag = "kill";
}
 
 if (dist2 >= rad) {
 	able = false;
 	gameObject.renderer.enabled = false;
 	part.Stop();
 	gameObject.tag = "Untagged";
 }
}


}

 }
}
 public void Awake () {
InvokeRepeating ("check", 1.0f, 1f);
}
}
