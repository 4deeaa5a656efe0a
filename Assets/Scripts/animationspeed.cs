/*
 * Sets the playback speed of one named animation clip once, when the object wakes.
 */
using UnityEngine;


[System.Serializable]
public class animationspeed : MonoBehaviour {
	
	public string animationname;
	public float speedy;
	// Use this for initialization
	public virtual void  Awake (){
		
		animation[animationname].speed=speedy;
	}
	
}
