using UnityEngine;
using System.Collections;

[System.Serializable]
public class cyclopsnav : MonoBehaviour {

	/// <summary>
	/// Model whose Animation holds the idle, attack, turn and cycjump001 clips; this object's own
	/// Animation plays the cycjump1 to cycjump8 movement clips.
	/// </summary>
	public GameObject cyc;
	/// <summary>
	/// Facing index kept in 1..4: right() adds one and wraps 4 to 1, left() subtracts one and wraps
	/// 1 to 4.
	/// </summary>
	public int dir = 1;
	public bool jumped;
	public bool roto;
	public string tag;
	public int t;
	public Transform zones;
	public bool attacking;
	public bool isidle;
	public bool atleft;
	public bool atright;
	public bool atfront;
	public GameObject aaleap;
	/// <summary>
	/// Name of the last movement clip played; check() compares it to tell which jump is active
	/// before allowing a jump back.
	/// </summary>
	public string jumpers;
	public GUIText g;
	/// <summary>
	/// Records which direction the last jump went, so jumpback() can pick the matching return clip.
	/// </summary>
	public int land;
	/// <summary>
	/// Decreases by 0.1 on each check() call and is clamped to 1..3.
	/// </summary>
	public float inter = 3;
	
	public virtual void Start () {
		cyc.animation["cycidle"].speed = 0.5f;
		cyc.animation["cycattackleft"].speed = 0.2f;
		cyc.animation["cycattackright"].speed = 0.2f;
		cyc.animation["cycattackfront"].speed = 0.2f;
		roto = true;
	}
	
	/// <summary>
	/// The sound plays and attacking is set even when the guard fails; atleft is cleared after 3
	/// seconds either way.
	/// </summary>
	public virtual IEnumerator goattackleft () {
		audio.Play();
		attacking = true;
		print("attackleft ");
		if ( isidle && !atright && !atleft && !atfront) {
		atleft = true;
		cyc.animation.CrossFade("cycattackleft");
		}
		
		yield return new WaitForSeconds (3);
		attacking = false;
		atleft = false;
	}
	
	public virtual IEnumerator goattackright () {
		audio.Play();
		attacking = true;
		
		if ( isidle && !atright && !atleft && !atfront) {
		atright = true;
		cyc.animation.CrossFade("cycattackright");
		}
		
		yield return new WaitForSeconds (3);
		attacking = false;
		atright = false;
	}
	
	public virtual IEnumerator goattackfront () {
		audio.Play();
		attacking = true;
		
		if ( isidle && !atright && !atleft && !atfront) {
		atfront = true;
		cyc.animation.CrossFade("cycattackfront");
        }
        
		yield return new WaitForSeconds (3);
		attacking = false;
		atfront = false;
	}
	
	/// <summary>
	/// Each dir gets its own clip and moves zones along one axis, e.g. dir 3 plays cycjump3, sets z
	/// to -493.56 and stores land = 3.
	/// </summary>
	public virtual IEnumerator jump () {
		aaleap.audio.Play();
		isidle = false;
		jumped = true;
		
		if (dir == 1) {
		print("jump to 1");
		jumpers = "cycjump1";
		Vector3 pos = zones.position;
		pos.z = 472;
		zones.position = pos;
		land = 1;
		}
		
		if (dir == 2) {
		print("jump to 2");
		jumpers = "cycjump5";
		Vector3 pos = zones.position;
		pos.x = -364.67f;
		zones.position = pos;
		land = 2;
		}
		
		if (dir == 3) {
		print("jump to 3");
		jumpers = "cycjump3";
		Vector3 pos = zones.position;
		pos.z = -493.56f;
		zones.position = pos;
		land = 3;
		}
		
		if (dir == 4) {
		print("jump to 4");
		jumpers = "cycjump7";
		Vector3 pos = zones.position;
		pos.x = -402.21f;
		zones.position = pos;
		land = 4;
		}
		
		
		animation.Play(jumpers);
		cyc.animation.CrossFade("cycjump001");
		
		// roto stays false for the 2 second jump so check() does not start a turn mid-leap.
		yield return new WaitForSeconds (2);
		roto = true;
		idle();
	}
	
	/// <summary>
	/// Return clip pairs with the outbound one: land 1 gives cycjump2, land 4 gives cycjump8.
	/// </summary>
	public virtual IEnumerator jumpback () {
		if (land == 4) {
		jumpers = "cycjump8";
		}
		if (land == 3) {
		jumpers = "cycjump4";
		}
		if (land == 2) {
		jumpers = "cycjump6";
		}
		if (land == 1) {
		jumpers = "cycjump2";
		}
		aaleap.audio.Play();
		isidle = false;
		
		Vector3 pos = zones.position;
		// Both axes that a jump moves go back to the center.
		pos.x = 0;
		pos.z = 0;
		zones.position = pos;
		roto = false;
		
		animation.Play(jumpers);
		cyc.animation.CrossFade("cycjump001");
		
		yield return new WaitForSeconds (2);
		roto = true;
		jumped = false;
		idle();
	}
	
	public virtual void idle(){
		isidle = true;
		cyc.animation.CrossFade("cycidle");
	}
	
	public virtual IEnumerator right () {
		audio.Play();
		isidle = false;
		cyc.animation.CrossFade("turnright");
		yield return new WaitForSeconds (1);
		Vector3 angles = transform.eulerAngles;
		// One turn step is a quarter turn, matching one step of dir.
		angles.y = transform.eulerAngles.y  + 90;
		transform.eulerAngles = angles;
		dir += 1;
		if ( dir > 4) dir = 1;
		idle();
	}
	
	public virtual IEnumerator left () {
		audio.Play();
		isidle = false;
		cyc.animation.CrossFade("turnleft");
		yield return new WaitForSeconds (1);
		Vector3 angles = transform.eulerAngles;
		angles.y = transform.eulerAngles.y - 90;
		transform.eulerAngles = angles;
		dir -= 1;
		if (dir < 1) dir = 4;
		idle();
	}
	
	/// <summary>
	/// Rolls a jump with t &gt;= 2 (Random.Range(0,10) yields 0..9, so 8 of 10 values), then turns
	/// toward spmaster.zone if no jump is running.
	/// </summary>
	public virtual void check () {
		inter -= 0.1f;
		inter = Mathf.Clamp( inter, 1, 3 );
		t = Random.Range(0,10);
		// Only one of these four blocks can match per call, since dir holds one value.
		if (t >= 2  && dir == 1 && !jumped && !attacking) {
			roto = false;
			StartCoroutine (jump());
		}
		
		if (t >= 2 && dir == 2 && !jumped && !attacking) {
			roto = false;
			StartCoroutine (jump());
		}
		
		if (t >= 2 && dir == 3 && !jumped && !attacking) {
			roto = false;
			StartCoroutine (jump());
		}
		
		if (t >= 2 && dir == 4 && !jumped && !attacking) {
			roto = false;
			StartCoroutine (jump());
		}
		
		


		// A jump back needs the facing opposite the jump, e.g. after cycjump1 from dir 1 the
		// cyclops must have turned to dir 3.
		if (t >= 2 && dir == 3 && jumped && !attacking && jumpers == "cycjump1") {
			roto = false;
			StartCoroutine (jumpback());
		}
		if (t >= 2 && dir == 4 && jumped && !attacking && jumpers == "cycjump5") {
			roto = false;
			StartCoroutine (jumpback());
		}
		if (t >= 2 && dir == 1 && jumped && !attacking && jumpers == "cycjump3") {
			roto = false;
			StartCoroutine (jumpback());
		}
		if (t >= 2 && dir == 2 && jumped && !attacking && jumpers == "cycjump7") {
			roto = false;
			StartCoroutine (jumpback());
		}
		
		// Zone equal to dir means facing it, so no turn; zone one below dir (wrapping 1 to 4)
		// turns left, any other zone turns right, e.g. dir 2 with zone 1 turns left to dir 1.
		if (roto && !attacking) {
		
		if (dir == 1 && (spmaster.zone == 2 || spmaster.zone == 3)) {
		StartCoroutine (right());
		}
		else if (dir == 1 && spmaster.zone == 4) {
		StartCoroutine (left());
		}
		
		
		else if (dir == 2 && (spmaster.zone == 3 || spmaster.zone == 4) ) {
		StartCoroutine (right());
		}
		else if (dir == 2 && spmaster.zone == 1 ) {
		StartCoroutine (left());
		}
		
		
		else if (dir == 3 && (spmaster.zone == 4 || spmaster.zone == 1) ) {
		StartCoroutine (right());
		}
		else if (dir == 3 && spmaster.zone == 2 ) {
		StartCoroutine (left());
		}
		
		
		else if (dir == 4 && (spmaster.zone == 1 || spmaster.zone == 2) ) {
		StartCoroutine (right());
		}
		else if (dir == 4 && spmaster.zone == 3 ) {
		StartCoroutine (left());
		}
		
		}
	}
	
	public virtual void Main () {
		// Calls check() after 3 seconds, then repeats at the interval inter holds at this call.
		InvokeRepeating("check", 3, inter);
	}
}
