/*
 * Fires four missiles from four launch points, half a second apart, while a Player-tagged collider
 * stays in this trigger. Three more seconds must pass before it can fire again. able lets only one
 * volley coroutine run at a time. When the object's height is -50 or lower, the shots are skipped
 * but the cooldown still runs.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class octshoot : MonoBehaviour {
 public GameObject octmissile;
 public Transform miss1;
 public Transform miss2;
 public Transform miss3;
 public Transform miss4;
 public float y;
 public bool able;

public void Awake () {
able = true;
}

 public void Update () {
 y = transform.position.y;
 }

 
 public void OnTriggerStay (Collider other) {

if (other.gameObject.tag == "Player" && able == true) {
 		able = false;
          StartCoroutine(shoot());
      
}
}
 public IEnumerator shoot () {
  if (y > -50) {
 Instantiate(octmissile, miss1.transform.position, transform.rotation);
  yield return new WaitForSeconds(0.5f);
 Instantiate(octmissile, miss2.transform.position, transform.rotation);
  yield return new WaitForSeconds(0.5f);
  Instantiate(octmissile, miss3.transform.position, transform.rotation);
   yield return new WaitForSeconds(0.5f);
 Instantiate(octmissile, miss4.transform.position, transform.rotation);
 }
 yield return new WaitForSeconds(3.0f);
 able = true;
 }
}
