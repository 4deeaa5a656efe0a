/*
 * When an enemybot enters while spmaster.bosshits is below 6, waits four seconds, then plays one
 * of two path clips on root, chosen at random.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class changepath : MonoBehaviour {
	
	public int randy;
	public string[] paths;
	public GameObject root;
	public bool able;
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		print("change path");
		
		if(spmaster.bosshits<6)
		if(other.gameObject.tag=="enemybot")
		if(!able) {
			able=true;
			StartCoroutine(change());
			
		}
		


	}
	
	public virtual IEnumerator change (){
		yield return new WaitForSeconds(4);
		print("path");
		// Integer Random.Range excludes 100, so 51 to 99 (49 of 100 values) pick paths[0] and 0 to
		// 50 pick paths[1].
		randy=Random.Range(0,100);
		
			if(randy>50)
				root.animation.Play(paths[0]);
			else
				root.animation.Play(paths[1]);
			

			

		yield return new WaitForSeconds(3);
		// able stays set for seven seconds in all, and new path changes are blocked until then.
		able=false;
	}
}
