/*
 * goreset waits four seconds, plays birth2 and turns both colliders off. After four more seconds
 * it plays birth1 and turns them back on.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class resetplane : MonoBehaviour {
public GameObject resetplaneanim;
public GameObject col1;
 public GameObject col2;

public void Awake() {
}

public IEnumerator goreset() {
yield return new WaitForSeconds (4.0f);
resetplaneanim.animation.Play("birth2");
col1.gameObject.collider.enabled = false;
col2.gameObject.collider.enabled = false;
yield return new WaitForSeconds (4.0f);
resetplaneanim.animation.Play("birth1");
col1.gameObject.collider.enabled = true;
col2.gameObject.collider.enabled = true;
}
}
