/*
 * On a screen exactly 1136 pixels wide, moves this object to x = 7.03.
 */
using UnityEngine;
[System.Serializable]
public class posxadjust2 : MonoBehaviour {


public void Awake () {
	if (Screen.width == 1136) {
		var pos = transform.position;
		pos.x = 7.03f;
	transform.position = pos;
	}
}

}
