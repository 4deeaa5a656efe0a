/*
 * Moves to another scene when the Player enters this trigger. loady plays a sound, waits one
 * second, hides the cursor, and picks the next scene from spmaster.level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class continuemission : MonoBehaviour {
	
	public bool once;
	
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		if(other.gameObject.tag=="Player")
		StartCoroutine(loady());
	}
	
	public virtual IEnumerator loady (){
		
		// once makes every entry after the first do nothing, including ones made during the
		// one-second wait.
		if(!once){
			once=true;
			
		audio.Play();
		
		yield return new WaitForSeconds(1);

		
			Screen.showCursor=false;
	
		print("do next");
			once=true;
		
		
		// The checks run in order, and each match starts a load; e.g. level 9 loads
		// skybattleslevel8 and level 12 loads skybattleslevel11.
		if(spmaster.level==9)
			Application.LoadLevel("skybattleslevel8");
			
		if(spmaster.level==8)
			Application.LoadLevel("skybattleslevel6");
			
			
		if(spmaster.level==10)
			Application.LoadLevel("skybattleslevel2");
			
		if(spmaster.level==8)
			Application.LoadLevel("skybattleslevel10");
			
		if(spmaster.level==6)
			Application.LoadLevel("skybattleslevel2");
			
		if(spmaster.level==2)
			Application.LoadLevel("skybattleslevel10");
			
		if(spmaster.level==12)
			Application.LoadLevel("skybattleslevel11");
		
		if(spmaster.level==11)
			Application.LoadLevel("skybattleslevel12");
			
			
		}
		
	}
}
