/*
 * Flips the main texture's x offset between 0 and 0.5 every 0.1 seconds, without end. Each cycle
 * closes by starting a new go coroutine through looper.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class propoffset : MonoBehaviour {
public void Start () {
StartCoroutine(go());
}

public IEnumerator go() {
renderer.material.SetTextureOffset ("_MainTex", new Vector2(0, 0));
print("prop");
yield return new WaitForSeconds (0.1f);
renderer.material.SetTextureOffset ("_MainTex", new Vector2(0.5f, 0));
yield return new WaitForSeconds (0.1f);
looper();
}

public void looper() {
StartCoroutine(go());
}
}
