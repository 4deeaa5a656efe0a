/*
 * Drives a boss that stays at a center point, leaps out to one of four zones and back, turns in 90
 * degree steps toward the zone in spmaster.zone, and dies once spmaster.bosshits reaches
 * bosshitlimit. Main schedules check on a repeating timer, and each call starts at most one jump,
 * return jump or turn coroutine. The coroutines only change shared state (anim, dir, jumped, land,
 * roto, isidle), and Update cross-fades every frame to whatever clip anim names. The attack
 * coroutines hold attacking true for three seconds, and while it is set check neither jumps nor
 * turns.
 */
using UnityEngine;
using System.Collections;

public class cyclopsnav2 : MonoBehaviour {
	public GameObject cyc;
	/// <summary>
	/// Facing, kept in 1 to 4 by the wrap in right and left; when not jumped it also picks the zone
	/// jump leaps to.
	/// </summary>
	public int dir=1;
	/// <summary>
	/// True from the start of a jump until its jumpback finishes; check uses it to choose between
	/// leaving and returning.
	/// </summary>
	public bool jumped;
	/// <summary>
	/// Gates the turn logic in check; it is cleared while a leap is underway and set again two
	/// seconds after it.
	/// </summary>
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
	public string jumpers;
	public GUIText g;
	/// <summary>
	/// Zone of the last jump, 1 to 4, which jumpback reads to pick the matching return clip.
	/// </summary>
	public int land;
	/// <summary>
	/// Each check lowers this by 0.1, clamped to 1..3, but Main passes its value to InvokeRepeating
	/// only once.
	/// </summary>
	public float inter=3;
	/// <summary>
	/// Clip name that Update cross-fades to each frame; the coroutines change behaviour by
	/// assigning it.
	/// </summary>
	public string anim="cycidle";
	public bool die;
	public int bosshitlimit;
	public GameObject death;
	/// <summary>
	/// Latches the death so godie starts a single time and Update stops cross-fading.
	/// </summary>
	public bool once;
	public int randy2;
	public ParticleSystem debrispart;
	public Transform debris;
	
	public void Start(){
		anim="cycidle";
		cyc.animation["cycidle"].speed = 0.5f;
		cyc.animation["cycattackleft"].speed = 0.2f;
		cyc.animation["cycattackright"].speed = 0.2f;
		cyc.animation["cycattackfront"].speed = 0.2f;
		roto=true;
	}

	public void Update(){
		if(!die && !once)
		cyc.animation.CrossFade(anim);
		if(spmaster.bosshits >= bosshitlimit && !once){
			once=true;
			die=true;
			print (" cyc die");
			StartCoroutine( godie());
		}
	
	}
	
	public IEnumerator goattackleft() {
		audio.Play();
		attacking=true;
		print ("attackleft ");
		// The attack clip is chosen only when idle, no attack flag is set and not dying; attacking
		// is held for three seconds either way.
		if(isidle && !atright && !atleft && !atfront && !die){
			atleft=true;
			anim="cycattackleft";
		}		
			
		yield return new WaitForSeconds(3);
		attacking=false;
		atleft=false;
	}
	
	public IEnumerator goattackright() {
		audio.Play();
		attacking=true;
	
		if(isidle && !atright && !atleft && !atfront && !die){
			atright=true;
			anim="cycattackright";
		}		
			
		yield return new WaitForSeconds(3);
		attacking=false;
		atright=false;
	}
	
	
	public IEnumerator goattackfront() {
		audio.Play();
		attacking=true;
	
		if(isidle && !atright && !atleft && !atfront && !die){
			atfront=true;
			anim="cycattackright";
		}		
			
		yield return new WaitForSeconds(3);
		attacking=false;
		atfront=false;
	}
	
	/// <summary>
	/// Plays the debris particles from 1.5 s to 2 s after the leap begins.
	/// </summary>
	public IEnumerator deb(){
		  yield return new WaitForSeconds(1.5f);
			debrispart.Play();
			yield return new WaitForSeconds(0.5f);
			debrispart.Stop();
	}
	/// <summary>
	/// After a quarter second idle, each dir branch sets the leap clip, moves zones to fixed
	/// coordinates for that zone and records land; two seconds later roto is restored.
	/// </summary>
	public IEnumerator jump(){
		idle();
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(deb());
		debris.position = new Vector3(debris.position.x, 10, debris.position.z);
		aaleap.audio.Play();
		isidle=false;
		jumped=true;
		if(dir==1){
		print ("jump to 1");
		jumpers="cycjump1";
		zones.position = new Vector3(zones.position.x, zones.position.y, 472);
		zones.position = new Vector3(0, zones.position.y, zones.position.z);		
			land=1;
		}
		if(dir==2){
			print ("jump to 2");
			jumpers="cycjump5";
			zones.position = new Vector3(395.48f, zones.position.y, zones.position.z);
			zones.position = new Vector3(zones.position.x, zones.position.y, -23.91f);
			land=2;
		}
		if(dir==3){
			print ("jump to 3");
			jumpers="cycjump3";
			zones.position = new Vector3(zones.position.x, zones.position.y, -493.56f);
			zones.position = new Vector3(0, zones.position.y, zones.position.z);
			land=3;
		}
		if(dir==4){
			print ("jump to 4");
			jumpers="cycjump7";
			zones.position = new Vector3(-402.21f, zones.position.y, zones.position.z);
			zones.position = new Vector3(zones.position.x, zones.position.y, -23.91f);
			land=4;
		}
		animation.Play(jumpers);
		anim="cycjump001";
		yield return new WaitForSeconds(2);
		roto=true;
		idle();
	}
	
	/// <summary>
	/// Return leap to the center: x and z are reset to 0 and the clip is chosen from the zone in land.
	/// </summary>
	public IEnumerator jumpback(){
		idle();
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(deb());
		debris.position = new Vector3(debris.position.x, 110, debris.position.z);
		if(land==4)
	   	jumpers="cycjump8";
	    if(land==3)
	   	jumpers="cycjump4";
	    if(land==2)
	   	jumpers="cycjump6";
	    if(land==1)
	   	jumpers="cycjump2";
		aaleap.audio.Play();
		isidle=false;
		zones.position = new Vector3(0, zones.position.y, 0);
		// roto stays false for the two-second leap, so check cannot start a turn mid-air.
		roto=false;
		animation.Play(jumpers);
		anim="cycjump001";
		yield return new WaitForSeconds(2);
		roto=true;
		// Clearing jumped lets the next check pick a fresh random jump.
		jumped=false;
		idle();
	}
	
	/// <summary>
	/// Does nothing once die is set, so a late coroutine cannot swap out the death clip.
	/// </summary>
	public void idle(){
		if(!die){
		isidle=true;
		anim="cycidle";
		}
	}
	
	/// <summary>
	/// Plays the death clip and sends cycparts to death and its children, so each cyclopsparts
	/// there turns physical; death is then detached so it outlives Destroy(cyc).
	/// </summary>
	public IEnumerator godie(){
		anim="cycidle";
		yield return new WaitForSeconds(0.5f);		
		cyc.animation.Play("cycdie");
		death.animation.Play("cycdeathoff");
		death.BroadcastMessage ("cycparts");
		yield return new WaitForSeconds(0.5f);
		death.animation.Stop();
		death.transform.parent =null;
		Destroy(cyc);
		
	}

	
	/// <summary>
	/// After the one-second turn clip, adds 90 degrees of yaw and advances dir, wrapping 4 back to
	/// 1.
	/// </summary>
	public IEnumerator right(){
		audio.Play();
		isidle=false;
		anim="turnright";
		yield return new WaitForSeconds(1);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y +90, transform.eulerAngles.z);
		dir=dir+1;
		if(dir>4)
			dir=1;
		idle();
	}
	/// <summary>
	/// Mirror of right: subtracts 90 degrees and wraps dir from 1 to 4.
	/// </summary>
	public IEnumerator left(){
		audio.Play();
		isidle=false;
		anim="turnleft";
		yield return new WaitForSeconds(1);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y -90, transform.eulerAngles.z);
		dir=dir-1;
		if(dir<1)
			dir=4;
		idle();
	}
	
	public void check(){
		inter-=0.1f;
		inter=Mathf.Clamp(inter,1,3);
		// t is set to 2 here, so every t>=2 test below passes; the int Random.Range gives dir 1 to
		// 4.
		t=2;
		if(!jumped){
		randy2= Random.Range(1, 5);
		dir= randy2;
		
		}
		// At most one of these four starts, and clearing roto first keeps the turn chain below
		// from running in the same call.
		if(t>=2 && dir==1 && !jumped && !attacking && !die){
			roto=false;
			StartCoroutine(jump());
		}
		if(t>=2 && dir==2 && !jumped && !attacking && !die){
			roto=false;
			StartCoroutine(jump());
		}
		if(t>=2 && dir==3 && !jumped && !attacking && !die){
			roto=false;
			StartCoroutine(jump());
		}
		if(t>=2 && dir==4 && !jumped && !attacking && !die){
			roto=false;
			StartCoroutine(jump());
		}
		// A return starts only when dir faces opposite the zone leapt to; for example, after
		// cycjump1 (dir 1) dir must have turned to 3.
		if(t>=2 &&  dir==3 && jumped && !attacking &&  jumpers=="cycjump1" && !die){
			roto=false;
			StartCoroutine(jumpback());
		}
		if(t>=2 && dir==4 && jumped && !attacking &&  jumpers=="cycjump5" && !die){
			roto=false;
			StartCoroutine(jumpback());
		}
		if(t>=2 && dir==1 && jumped && !attacking &&  jumpers=="cycjump3" && !die){
			roto=false;
			StartCoroutine(jumpback());
		}
		if(t>=2 && dir==2 && jumped && !attacking &&  jumpers=="cycjump7" && !die){
			roto=false;
			StartCoroutine(jumpback());
		}
		
		// The else-ifs bind to the inner if, so every turn needs roto and no attack. For example,
		// dir 1 with zone 3 turns right to 2, the next check turns right again to 3, and then no
		// branch matches.
		if(roto && !attacking)
			if(dir==1 && (spmaster.zone==2 || spmaster.zone==3) && !die){
				StartCoroutine(right());  
			}
		
		else if(dir==1 && spmaster.zone==4 && !die){
			
			
				StartCoroutine(left());  
			}
		else  if(dir==2 && (spmaster.zone==3 || spmaster.zone==4) && !die){
			
			
				StartCoroutine(right());  
			}
		
		else if(dir==2 && spmaster.zone==1 && !die){
			
			
				StartCoroutine(left());  
			
		}
			
		else if(dir==3 && (spmaster.zone==4|| spmaster.zone==1) && !die){
			
				
				StartCoroutine(right());  
			
		}
		
		else if(dir==3 && spmaster.zone==2 && !die){
			
			
				StartCoroutine(left());  
			}
			
			else if(dir==4 && (spmaster.zone==1|| spmaster.zone==2) && !die){
				
			
				StartCoroutine(right());  
			}
		
			else if(dir==4 && spmaster.zone==3 && !die){
				
				
				StartCoroutine(left());  
			}
		
		
	}
	
	/// <summary>
	/// Runs check every inter seconds after a 3 s delay.
	/// </summary>
	public void Main () {
		InvokeRepeating ("check",3,inter);
	}
	
}
