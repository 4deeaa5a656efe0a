/*
 * Chases a target with a NavMeshAgent at alternating speeds. Start picks the target: "target", or
 * "Player" on level 3. It then starts checkit. checkit sets idle beyond 900, runs at lowspeed for
 * 7 seconds, clears the flags, stopping the particle systems if fire is set, runs at highspeed for
 * 5 seconds and restarts through loopy. FixedUpdate only refreshes the destination, with no
 * animation choice.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class navmeshfishsp : MonoBehaviour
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
		// The target found in Start must still exist here, and again at every repeat of the cycle.
		this.dist = Vector3.Distance(this.target.transform.position, transform.position);
		if (this.dist > 900)
		{
			this.idle = true;
		}
		// Slowed at any distance; the 7 plus 5 second phases give a 12-second cycle.
		this.agent.speed = this.lowspeed;
		yield return new WaitForSeconds(7f);
		if (this.fire)
		{
			this.fire1.Stop();
			this.fire2.Stop();
		}
		this.idle = false;
		this.fire = false;
		this.agent.speed = this.highspeed;
		yield return new WaitForSeconds(5f);
		// Starting a new coroutine, rather than looping, keeps the cycle going while the object
		// lives.
		loopy();
	}

	public virtual IEnumerator destro()
	{
		yield return null;
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void FixedUpdate()
	{
		if (this.able)
		{
			this.agent.destination = this.target.transform.position;
		}
	}

	/// <summary>
	/// Gives firecol the "enemymissile" tag from 2 to 6 seconds after starting, then "Untagged".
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
