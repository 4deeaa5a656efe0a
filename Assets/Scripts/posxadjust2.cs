using UnityEngine;
[System.Serializable]
public class posxadjust2 : MonoBehaviour {


public void Awake () {
	// Only at a screen width of exactly 1136 is x moved to 7.03.
	if (Screen.width == 1136) {
		var y = transform.position;
		var o = 7.03f;
	y.x = o;
	transform.position = y;
	}
}

}
