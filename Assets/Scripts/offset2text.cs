/*
 * Every 0.05 seconds, scrolls the main texture down and the bump map sideways. The bump map moves
 * 0.001 per tick against 0.0003.
 */
using UnityEngine;
[System.Serializable]
public class offset2text : MonoBehaviour {

public void Start() {
InvokeRepeating ("tex", 0.05f, 0.05f);
}
public float scrollSpeed = 0.5f;
 public float offset;
 public float offset2;

public void tex () {
offset = offset + 0.001f;
offset2 = offset2 + 0.0003f;
renderer.material.mainTextureOffset = new Vector2 (0, -offset2);
renderer.material.SetTextureOffset ("_BumpMap", new Vector2(offset, 0));

}
}
