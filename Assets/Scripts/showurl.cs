/*
 * Shows the shared mpmaster.check string in the GUIText every frame.
 */
using UnityEngine;

public class showurl : MonoBehaviour {

	public string urladdress;
	public void Update() {
		urladdress = Application.absoluteURL;
				guiText.text = mpmaster.check;
				}

	public void Main() {

		}

	}
