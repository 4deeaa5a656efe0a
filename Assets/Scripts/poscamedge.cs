/*
 * Places this object at the screen fractions xx and yy of the main camera's view, 8 units deep.
 * For example, 0.5 and 0.5 is the centre.
 */
using UnityEngine;
[System.Serializable]
public class poscamedge : MonoBehaviour {
private float x;
private float y;
public float xx;
public float yy;
 public void Awake () {
 x = Screen.width * xx;
 y = Screen.height * yy;
          transform.position = Camera.main.ScreenToWorldPoint(new Vector3(x, y, 8));
      }
}
