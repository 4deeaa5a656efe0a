/*
 * On wake, moves this object to a fixed world position.
 */
using UnityEngine;
[System.Serializable]
public class robodeathstart : MonoBehaviour {
public void Awake () {
transform.position = new Vector3(-69.69f, -163.52f, -65.39f);
}
}
