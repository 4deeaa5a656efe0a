using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class heli1 : MonoBehaviour {
	public Transform[] waypoint;
	public int hit;
	public GameObject xplo;
	public bool once;
	public bool ablesmoke;
	public int wpdirection;
	public bool attack;
	public Transform Player;
	// What the heli turns to: the player while it attacks, else its current waypoint.
	public Transform aim;
	public bool newwaypoint;
	public int currentWaypoint;
	public helismoke smoke;
	public heli1() {
		wpdirection = 1;
	}
	public void Start() {
		InvokeRepeating("aud",0.25f,0.25f);
	}
	public void goattack() {
		attack = true;
		print (" bot 1 attack++++++++++++++++++++++");
		aim = Player;
		Invoke("stopattack",8);
	}
	public void stopattack() {
		aim = waypoint[currentWaypoint];
		attack = false;
	} //function
	public void aud() {
		// Smoke starts once at two hits; ablesmoke keeps it from restarting.
		if (hit>=2 && ablesmoke==false) {
			ablesmoke = true;
			smoke.smoke();
		} //end if for smoke
		// Pitch rises with height: at y = 20 it is 0.7 + 1 = 1.7.
		audio.pitch = 0.7f + transform.position.y*0.05f;
	} //function
	/// <summary>
	/// Wraps the index over 14 waypoints, 0 to 13; waypoint needs at least 14 entries.
	/// </summary>
	public void LateUpdate() { if (currentWaypoint>13) currentWaypoint = 0;
//end if
		if (currentWaypoint<0) currentWaypoint = 13;
//end if
		if (hit>5) {
			Instantiate(xplo, transform.position, transform.rotation);
			Destroy(gameObject);
		} //end if
		if (attack==false) aim = waypoint[currentWaypoint];
//end if
		Quaternion rot = Quaternion.LookRotation(aim.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * 3);
	}
	public void OnTriggerEnter( Collider other) {
		if (other.gameObject.tag == "waypoint") {
			// once stops a waypoint counting again for 4 seconds while the heli is still inside
			// its trigger.
			if (!once) {
				once = true;
				currentWaypoint+= wpdirection;
				StartCoroutine(reset());
			} //end if
		} //end if
		if (other.gameObject.tag == "missile") hit++;
//end if
		if (other.gameObject.tag == "world") {
			// newwaypoint is never cleared, so the world-hit skip happens only once.
			if (newwaypoint==false) {
				newwaypoint = true;
				StartCoroutine(donewwaypoint());
			} //end if donewaypoint
		} //end if
		if (other.gameObject.tag == "Player") {
			attack = false;
			aim = waypoint[currentWaypoint];
			
		} //end if
		if (other.gameObject.tag == "mine") hit = 6;
//end if
		if (other.gameObject.tag == "waypoint6") change();
//end if
		if (other.gameObject.tag == "waypoint9") change();
//end if
	} //function
	public IEnumerator donewwaypoint() {
		currentWaypoint++;
		yield return new WaitForSeconds(5);
	}
	public void change() {
		int roll;
		roll = UnityEngine.Random.Range(1, 20);
		// A roll of 1 to 9 out of 1 to 19 flips a forward heli backward; every other case goes
		// forward.
		if (roll<10 && wpdirection==1) wpdirection = -1; else wpdirection = 1;
		currentWaypoint+= wpdirection;
	} //function
	public IEnumerator reset() { yield return new WaitForSeconds(4); once = false;
	}
	public void Main() {
	}
} //class
