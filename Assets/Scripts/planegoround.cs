/*
 * Each LateUpdate, turns one pivot, p[whichparent], about y at 40 degrees per second, wrapping
 * back to 0 past 360. planeway calls way when an enemy passes. On a coin flip, way either reverses
 * the direction, plays the matching banking animation and moves enemyplane to the next pivot,
 * cycling 1 to 4, or turns off the s1 and s2 colliders for six seconds. p[0] is never used.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class planegoround : MonoBehaviour {

public Transform enemyplane;
public Transform[] p;
public float rotoy;
public int whichparent;
public float yy;
public bool once;
public int dir = 1;
public float[] angleswitch;
public GameObject pl;
public int skip;
public bool isskip;
public GameObject s1;
public GameObject s2;

public void Awake() {
pl.animation["cycplaneright"].speed = .2f;
pl.animation["cycplaneleft"].speed = .2f;
whichparent = 1;
yy = 228;
}

 public IEnumerator skippy () {
 	s1.collider.enabled = false;
s2.collider.enabled = false;
 	yield return new WaitForSeconds(6);
 	s1.collider.enabled = true;
s2.collider.enabled = true;
 }
public void way () {
print("way");
// The integer Range gives 0 to 99, so each branch gets 50 of the 100 values.
var randy = Random.Range(0, 100);
if (randy < 50)
StartCoroutine(changeparent());
else
StartCoroutine(skippy());

}

public void LateUpdate () {
rotoy += 40 * Time.deltaTime * dir;
if (rotoy > 360)
rotoy = 0;
var angles = p[whichparent].localEulerAngles;
angles.y = rotoy;
p[whichparent].localEulerAngles = angles;		
	}



 public IEnumerator changeparent () {
 	dir = dir * -1;
 	if (dir == 1)
 	pl.animation.CrossFade("cycplaneright");
 	if (dir == -1)
 	pl.animation.CrossFade("cycplaneleft");
 	rotoy = 0;
 	whichparent += 1;
 	print("reset");
 	if (whichparent > 4) {
 		whichparent = 1;
 	}
yield return null;
enemyplane.parent = p[whichparent];
}
}
