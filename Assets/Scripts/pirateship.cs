/*
 * Parents this object to arm at the arm's position, on wake and on reset. reset also puts both
 * ships back at fixed local offsets.
 */
using UnityEngine;
[System.Serializable]
public class pirateship : MonoBehaviour {
public Transform arm;
public GameObject shipa;
public GameObject shipb;

public void Awake() {
transform.parent = arm;
transform.position = arm.position;
}

public void reset () {
transform.parent = arm;
transform.position = arm.position;
shipa.transform.localPosition = Vector3.zero;
shipb.transform.localPosition = new Vector3(1.13f, 0, 0);
}
}
