/*
 * When a SpaceCraft-tagged object enters, moves plane to the exit's x and z, keeping its height.
 * It then flashes the light by stepping its range down from 2300 to 230 over 0.4 seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class portalexit : MonoBehaviour {
public Transform exit;
public Transform plane;
public Light lt;

public void OnTriggerEnter (Collider other) {
if (other.gameObject.tag == "SpaceCraft") StartCoroutine(zap());
}

public IEnumerator zap () {
audio.Play();
print("zap");
var pos = plane.position;
pos.x = exit.position.x;
plane.position = pos;
pos = plane.position;
pos.z = exit.position.z;
plane.position = pos;

lt.range = 2300;
yield return new WaitForSeconds(0.1f);
lt.range = 2000;
yield return new WaitForSeconds(0.1f);
lt.range = 1000;
yield return new WaitForSeconds(0.1f);
lt.range = 500;
yield return new WaitForSeconds(0.1f);
lt.range = 230;
}
}
