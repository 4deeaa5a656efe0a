/*
 * Copies the target's world position onto this object each frame, after all Update calls.
 */
using UnityEngine;
[System.Serializable]
public class octhdfollow : MonoBehaviour {

public Transform target;
public Transform myt;
public void Start() {
myt = transform;
}

public void LateUpdate () {
   myt.position = target.position;
}
}
