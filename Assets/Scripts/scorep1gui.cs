/*
 * Mirrors mpmaster.p1score into the attached GUIText every 0.3 seconds.
 */
using UnityEngine;

public class scorep1gui : MonoBehaviour {

	public void score() {

		guiText.text = "" + mpmaster.p1score;

		}
	public void Main() {

		InvokeRepeating("score",0.3f,0.3f);}

}
