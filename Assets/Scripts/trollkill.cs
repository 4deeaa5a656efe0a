using UnityEngine;
using System.Collections;

public class trollkill : MonoBehaviour {
	
	public GameObject death;//explosion, win animation
	public GameObject troll;//the actual troll object
	
	public int robohit;//hit counter
	public float robohitlimit;//hit limit

	public bool once;//fire once
	
	public GameObject lt;//impact light
	
	public sptroll otherscript;//script for controlling death
	
	public GameObject message;//"boss down" message
	
	public void Start ()
	{
			// Reset per scene so the boss-kill count starts at zero.
			spmaster.bosskills = 0;
			
	}

	// boss is hit on a tower with a missile
	public IEnumerator OnTriggerEnter (Collider other)
	{
		
		if (other.gameObject.tag == "missile")
			
		{
		
			lt.light.enabled = true;
			
			//count the hits
			robohit++;
			
			
			//if hit limit passed, murder the boss.
			if ((robohit > robohitlimit) && (!once))  
			{
				// once makes die run a single time. The limit must be exceeded, so robohitlimit 5
				// needs six hits.
				once = true;
				StartCoroutine ( die() );
				
				
			}
			
			// Keeps the impact light on for two frames.
			yield return null;
			yield return null;
			lt.light.enabled = false;
		
		}
	}
	
	public IEnumerator die()
	{
			// Counted before the wait. The message plays only from the second boss killed in this
			// scene.
			spmaster.bosskills++;
		
			
			//forediving robo death idle
			troll.animation.CrossFade("roboidle");
			
			// Half a second of crossfade before the boss is removed.
			yield return new WaitForSeconds(0.5f);
			
			//tell the entire game the boss is dead so turrets don't move anymore
			
			spmaster.robotdie = true;
			
			//turn everything off but death level and play the win animation
			otherscript.death ();
			
			//create the explosion
			Instantiate(death, troll.transform.position, troll.transform.rotation);
			
			//destroy the boss model
			Destroy(troll);
			
			if (spmaster.bosskills >= 2)		
			message.animation.Play();
			
	}
}
