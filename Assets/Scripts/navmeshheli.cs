/*
 * Moves an agent to a fixed spawn point, then steers it toward the player on every physics step.
 * check retargets to whichever is nearer: the player or the first object found tagged
 * "enemyplane". Main schedules check to run after 5 seconds and then every 3 seconds. transport
 * either shifts the object along x according to its tag or destroys it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class navmeshheli : MonoBehaviour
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

	public GameObject targettwo;

	public virtual void Awake()
	{
		// Awake runs before Start, so the object is already at this point when the agent is
		// fetched.
		transform.position = new Vector3(663.51f, -14.65f, -80.56f);
	}

	public virtual void check()
	{
		this.target = GameObject.FindWithTag("Player");
		this.targettwo = GameObject.FindWithTag("enemyplane");
		// With no enemyplane present, the target stays the Player just found.
		if (this.targettwo != null)
		{
			this.dda = Vector3.Distance(this.target.transform.position, transform.position);
			this.ddb = Vector3.Distance(this.targettwo.transform.position, transform.position);
			// The player is kept when the distances tie. For example, 400 against 250 switches to
			// the enemy plane, while 300 against 300 keeps the player.
			if (this.dda > this.ddb)
			{
				this.target = this.targettwo;
			}
		}
	}

	public virtual void Start()
	{
		this.able = true;
		this.target = GameObject.FindWithTag("Player");
		this.myt = transform;
		this.reset = transform;
		this.agent = gameObject.GetComponent<NavMeshAgent>();
		this.randy = UnityEngine.Random.Range(-200, 200);
		this.taggy = gameObject.tag;
	}

	public virtual void FixedUpdate()
	{
		if (this.able)
		{
			this.agent.destination = this.target.transform.position;
		}
	}

	public virtual IEnumerator destro()
	{
		yield return null;
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void transport()
	{
		// Only tags "4", "3" or "2" at x below 1500 clear die. Tag "2" at x 900 moves to x
		// 3500.22; anything else is destroyed one frame later.
		this.die = true;
		if (this.taggy == "4")
		{
			if (this.myt.position.x < 1500)
			{
				Vector3 pos = transform.position;
				pos.x = 2867.22f;
				transform.position = pos;
				this.die = false;
			}
		}
		if (this.taggy == "3")
		{
			if (this.myt.position.x < 1500)
			{
				Vector3 pos = transform.position;
				pos.x = 3100.22f;
				transform.position = pos;
				this.die = false;
			}
		}
		if (this.taggy == "2")
		{
			if (this.myt.position.x < 1500)
			{
				Vector3 pos = transform.position;
				pos.x = 3500.22f;
				transform.position = pos;
				this.die = false;
			}
		}
		if (this.die)
		{
			this.die = false;
			StartCoroutine(destro());
		}
	}

	public virtual void Main()
	{
		this.InvokeRepeating("check", 5f, 3f);
	}
}
