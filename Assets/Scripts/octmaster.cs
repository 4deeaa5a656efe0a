/*
 * Drives a boss that, ten seconds after Start and then every 15 seconds, picks a random action:
 * one of five slowed animations with a possible roar, or a ship throw from a random throw zone.
 * Both actions fade a marker's alpha up to 0.5 and back down after four seconds. The shared field
 * randy picks which marker is faded. The throw holds two ships on the arm, turns the parent toward
 * the target and waits four seconds. It then launches both as physics bodies and freezes them
 * again ten seconds later. isthrow stays true in between, so no second throw can start.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class octmaster : MonoBehaviour {
public int randy;
public string[] anims;
public float i;
public float n;
 public GameObject bosstarget;
 public GameObject bosstarget2;
public GameObject octhrow;
public GameObject ship;
public GameObject shipa;
public GameObject shipb;
public bool isthrow;
public Transform target;
public Transform thetarget;
public Transform arm;
public Transform parent;
public Transform[] throwzone;
public float dist;

public void Awake () {

animation["oc1"].speed = .2f;
animation["oc2"].speed = .2f;
animation["oc3"].speed = .2f;
animation["oc4"].speed = .2f;
animation["oc5"].speed = .2f;

shipa.transform.parent = arm;
shipa.transform.position = arm.position;
shipa.transform.localEulerAngles = Vector3.zero;
}

public void attack () {
}

public void roar () {
	if (randy < 3) {
	audio.Play();
}
}
 public IEnumerator throwship () {

dist = Vector3.Distance(target.position, transform.position);

shipa.transform.parent = arm;
shipa.transform.position = arm.position;
// The tilt grows with distance: a target 500 units away gives 10 + 500 × 0.01 = 15 degrees.
shipa.transform.localEulerAngles = new Vector3 (10 + dist * 0.01f, 0, 0);
 shipb.transform.parent = shipa.transform;
 shipb.transform.localPosition = new Vector3(0.185f, -0.296f, 3.78f);
  shipb.transform.localEulerAngles = new Vector3 (0, 2.68f, 0);
 
thetarget.position = target.position;
Vector3 aim = thetarget.position;
// The aim point is flattened to the parent's height so LookAt only turns it about y, without
// pitching it.
aim.y = parent.transform.position.y;
thetarget.position = aim;
parent.transform.LookAt(thetarget);
isthrow = true;

octhrow.animation.Play();
octhrow.audio.volume = 1;
yield return new WaitForSeconds(4.0f);
 octhrow.audio.volume = 0;
// fire ship
     

     
  shipa.BroadcastMessage("goaim");
   shipb.BroadcastMessage("goaim");
  shipa.transform.parent = null;
        shipb.transform.parent = null;
       
        shipa.rigidbody.useGravity = true;
       shipa.rigidbody.isKinematic = false;
        shipa.rigidbody.AddRelativeForce(0, 0, 20000);
        shipb.rigidbody.useGravity = true;
     shipb.rigidbody.isKinematic = false;
        shipb.rigidbody.AddRelativeForce(0, 0, 20000);
          
     
     yield return new WaitForSeconds(10.0f);
isthrow = false;
shipa.rigidbody.isKinematic = true;
shipb.rigidbody.isKinematic = true;
shipa.rigidbody.useGravity = false;
shipb.rigidbody.useGravity = false;
}
 public void checkit () {
 if (spmaster.bosskills > 0)
 Destroy(gameObject);
 print("oct check");
// The integer Random.Range excludes its upper bound, so randy is 1 to 6. Values 1 to 5 index anims
// and can roar on 1 or 2, and 6 means a throw.
randy = Random.Range(1, 7);
if (spmaster.bosskills > 0)
randy = 6;
	if (randy <= 5 && spmaster.bosskills == 0) {
animation.Play(anims[randy]);
	roar();
	StartCoroutine(targety());
	StartCoroutine(targety2());
}
if (randy == 6 && spmaster.bosskills == 0 && isthrow == false) {
StartCoroutine(targety());
	StartCoroutine(targety2());

 // randy2 is 1 to 4, so throwzone[0] is never chosen and the array needs at least five entries.
 int randy2 = Random.Range(1, 5);
		
parent.transform.position = throwzone[randy2].position;
StartCoroutine(throwship());
}

}

public IEnumerator targety () {
if (randy == 6) {
i = 0;
while (i < 0.5f) {
yield return new WaitForSeconds(0.033f);
Color c = bosstarget2.renderer.material.color;
c.a = i;
bosstarget2.renderer.material.color = c;
i += 0.01f;
}
}
else {
i = 0;
while (i < 0.5f) {
yield return new WaitForSeconds(0.033f);
Color c = bosstarget.renderer.material.color;
c.a = i;
bosstarget.renderer.material.color = c;
i += 0.01f;
}
}
}
public IEnumerator targety2 () {

yield return new WaitForSeconds(4.0f);
if (randy == 6) {
n = 0.5f;
while (n > 0) {
yield return new WaitForSeconds(0.033f);
Color c = bosstarget2.renderer.material.color;
c.a = n;
bosstarget2.renderer.material.color = c;
n -= 0.01f;
}
}
else {
n = 0.5f;
while (n > 0) {
yield return new WaitForSeconds(0.033f);
Color c = bosstarget.renderer.material.color;
c.a = n;
bosstarget.renderer.material.color = c;
n -= 0.01f;
}
}

}

public void Start() {
InvokeRepeating ("checkit", 10, 15);
}
}
