/*
 * Removes this object on Awake when mpmaster.map is Glacio or Nato.
 */
using UnityEngine;

public class destro : MonoBehaviour {

	public void Awake(){
		if(mpmaster.map=="Glacio" || mpmaster.map=="Nato")
		Destroy(gameObject);
	}
	
	public void Main () {
	}
}
