/*
 * Once per second, destroys an enemyplane-tagged object if the shared game-start flag is false.
 * Player-tagged objects cancel the repeat.
 */
using UnityEngine;

public class leftgame : MonoBehaviour {

 	public void Main ()
	{
		
		InvokeRepeating("check",1,1);
	
	}
	
 	public void Start ()
	{
	
			
		if (this.gameObject.tag == "Player")
		CancelInvoke();
	
		
	}
	
	
 	public void check ()
	{
		
		print("check");
		if(mpmaster.gamestart == false && this.gameObject.tag == "enemyplane")
		Destroy(this.gameObject);
		
	}
}
