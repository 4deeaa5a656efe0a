/*
 * Chases a target with a NavMeshAgent and runs a repeating attack cycle. Start picks the target
 * and launches checkit. checkit measures the distance, starts the flames within 450 or sets idle
 * beyond 900, and runs at lowspeed for 7 seconds. It then clears both flags, runs at highspeed for
 * 5 seconds and calls loopy, which starts checkit again. FixedUpdate picks the animation from idle
 * and fire on every step and refreshes the destination.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class navmeshdragonsp : MonoBehaviour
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
	}

	public virtual IEnumerator checkit()
	{
		print("check");
		// Only the range at the start of each cycle matters. At 600, neither flag is set, so the
		// fly animation plays during the slow phase.
		this.dist = Vector3.Distance(this.target.transform.position, transform.position);
		if (this.dist <= 450)
		{
			print("fire!!!!!");
			this.fire = true;
			this.fire1.Play();
			this.fire2.Play();
			this.torchaa.audio.Play();
		}
		if (this.dist > 900)
		{
			this.idle = true;
		}
		print("drag slow");
		// The slow phase applies at any distance, not only when firing.
		this.agent.speed = this.lowspeed;
		yield return new WaitForSeconds(7f);
		audio.Play();
		if (this.fire)
		{
			this.fire1.Stop();
			// Flames are stopped only if this cycle started them.
			this.fire2.Stop();
		}
		this.idle = false;
		this.fire = false;
		// One full cycle takes 12 seconds: 7 slow and 5 fast.
		this.agent.speed = this.highspeed;
		yield return new WaitForSeconds(5f);
		// Each pass starts a fresh coroutine instead of looping, so the cycle repeats for as long
		// as the object lives.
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
		// This check comes last, so fire overrides whichever clip was crossfaded above in the same
		// step.
		if (this.fire)
		{
			this.drag.animation.CrossFade("fire");
		}
		if (this.able)
		{
			this.agent.destination = this.target.transform.position;
		}
	}

	/// <summary>
	/// Gives firecol the "enemymissile" tag from 2 to 6 seconds after starting, then returns it to
	/// "Untagged".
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
