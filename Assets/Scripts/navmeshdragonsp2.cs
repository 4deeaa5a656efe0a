/*
 * Works like navmeshdragonsp, with three differences. Awake slows the dragon's animation clips.
 * Firing also starts killplane. The fast phase lasts 3 seconds instead of 5. checkit decides fire
 * or idle from the distance at the start of each cycle, slows the agent for 7 seconds, then
 * restores highspeed and restarts itself through loopy. FixedUpdate crossfades the clip that
 * matches the flags and steers toward the target.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class navmeshdragonsp2 : MonoBehaviour
{
	public NavMeshAgent agent;

	public GameObject target;

	public Transform myt;

	public int randy;

	public bool once;

	public string taggy;

	public float dda;

	public float ddb;

	public bool able;

	public bool die;

	public botmine botmine;

	public int tt;

	public Transform reset;

	public GameObject drag;

	public GameObject torchaa;

	public bool idle;

	public bool fire;

	public ParticleSystem fire1;

	public ParticleSystem fire2;

	public float dist;

	public float lowspeed;

	public float highspeed;

	public GameObject firecol;

	public virtual void Awake()
	{
		// Speeds below 1 lengthen playback: at 0.75 a clip takes 4/3 of its length. drag must have
		// an Animation with these three clips before Awake runs.
		this.drag.animation["fly"].speed = 0.75f;
		this.drag.animation["idle"].speed = 0.75f;
		this.drag.animation["fire"].speed = 0.8f;
	}

	public virtual IEnumerator checkit()
	{
		print("check");
		this.dist = Vector3.Distance(this.target.transform.position, transform.position);
		// At 450 or less the dragon fires; beyond 900 it goes idle; between the two it just flies
		// slowly.
		if (this.dist <= 450)
		{
			print("fire!!!!!");
			this.fire = true;
			this.fire1.Play();
			this.fire2.Play();
			this.torchaa.audio.Play();
			// firecol carries the "enemymissile" tag from 2 to 6 seconds after the flames start,
			// while the flames stop at 7 seconds.
			StartCoroutine(killplane());
		}
		if (this.dist > 900)
		{
			this.idle = true;
		}
		print("drag slow");
		this.agent.speed = this.lowspeed;
		yield return new WaitForSeconds(7f);
		audio.Play();
		// Flames are stopped only if this cycle started them.
		if (this.fire)
		{
			this.fire1.Stop();
			this.fire2.Stop();
		}
		this.idle = false;
		this.fire = false;
		this.agent.speed = this.highspeed;
		// With the 3-second fast phase, each cycle takes 10 seconds instead of 12.
		yield return new WaitForSeconds(3f);
		loopy();
	}

	public virtual IEnumerator destro()
	{
		yield return null;
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void FixedUpdate()
	{
		if (!this.idle && !this.fire)
		{
			this.drag.animation.CrossFade("fly");
		}
		if (this.idle && !this.fire)
		{
			this.drag.animation.CrossFade("idle");
		}
		if (this.fire)
		{
			// Checked after idle, so fire overrides the other two clips in the same step.
			this.drag.animation.CrossFade("fire");
		}
		if (this.able)
		{
			this.agent.destination = this.target.transform.position;
		}
	}

	/// <summary>
	/// Tag windows from two overlapping fire cycles can overlap, and the earlier one's reset to
	/// "Untagged" then ends both.
	/// </summary>
	public virtual IEnumerator killplane()
	{
		yield return new WaitForSeconds(2f);
		this.firecol.gameObject.tag = "enemymissile";
		yield return new WaitForSeconds(4f);
		this.firecol.gameObject.tag = "Untagged";
	}

	public virtual void loopy()
	{
		StartCoroutine(checkit());
	}

	public virtual void Main()
	{
	}

	public virtual void Start()
	{
		this.able = true;
		this.target = GameObject.FindWithTag("target");
		if (spmaster.level == 3)
		{
			this.target = GameObject.FindWithTag("Player");
		}
		this.myt = transform;
		this.reset = transform;
		this.agent = gameObject.GetComponent<NavMeshAgent>();
		this.randy = UnityEngine.Random.Range(-200, 200);
		this.taggy = gameObject.tag;
		this.StartCoroutine(checkit());
	}
}
