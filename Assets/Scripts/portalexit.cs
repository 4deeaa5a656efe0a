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
// Moves the plane to the exit's x and z but keeps its own height.
var y = plane.position;
var o = exit.position.x;
y.x = o;
plane.position = y;
var s = exit.position.z;
var p = plane.position;
p.z = s;
plane.position = p;

// The light range shrinks in 0.1 second steps from 2300 down to 230.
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
