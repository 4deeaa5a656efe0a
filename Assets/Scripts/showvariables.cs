/*
 * Displays spmaster.ps4controller, with a prefix, in the GUIText every frame.
 */
using UnityEngine;

public class showvariables : MonoBehaviour {

	public void Update() {
				guiText.text =	"ps4 - "+spmaster.ps4controller;
		}


	public void Main() {

		}




}
