/*
 * On Awake, picks the main camera's Skybox material by mpmaster.map. Other map names leave the
 * material unchanged.
 */
using UnityEngine;

public class skybox : MonoBehaviour {

	public Material skymat1;
	public Material skymat2;
	public Material skymat3;
	
	
	void  Awake (){
	
	if (mpmaster.map == "Glacio") ((Skybox)Camera.main.GetComponent(typeof(Skybox))).material = skymat1;
	if (mpmaster.map == "Nato") ((Skybox)Camera.main.GetComponent(typeof(Skybox))).material = skymat2;

	}

	public void Main (){

		}

}
