/*
 * On wake, sets the playback speeds of the path1, path2 and path3 animation clips from three
 * inspector values.
 */
using UnityEngine;

[System.Serializable]
public class b52pathspeed : MonoBehaviour {
	
	public float speedy1;
	public float speedy2;
	public float speedy3;
	public virtual void  Awake (){
		
		animation["path1"].speed=speedy1;
		animation["path2"].speed=speedy2;
		animation["path3"].speed=speedy3;
	}
}
