/*
 * Scrolls this object's textures: each call to tex adds 0.1 to offset and applies it to the main
 * texture and the bump map, and Main schedules tex every 0.05 seconds.
 */
using UnityEngine;

[System.Serializable]
public class arctex : MonoBehaviour {
	
	public float scrollSpeed;
	public float offset;
	public arctex(){
		scrollSpeed=0.5f;
	}
	
	public virtual void  Start (){
		

	}
	
	public virtual void  tex (){
		offset+=0.1f;
		// The main texture moves along negative y while the bump map moves along x, both by the
		// same growing offset.
		renderer.material.mainTextureOffset=new Vector2(0,-offset);
	renderer.material.SetTextureOffset("_BumpMap", new Vector2(offset,0));
	}

	public virtual void  Main (){
		InvokeRepeating("tex",0.05f,0.05f);
	}
}
