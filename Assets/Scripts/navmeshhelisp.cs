/*
 * Chases a target with a NavMeshAgent and speeds up over time. Start picks the object tagged
 * "target", or "Player" on level 3, and schedules speedy at 60 and 120 seconds. FixedUpdate
 * refreshes the destination on every physics step while able is set, and check switches the target
 * to Player. transport shifts the object along x according to its tag, or destroys it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class navmeshhelisp : MonoBehaviour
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

	public float speedinter;

	public virtual void Awake()
	{
	}

	public virtual void check()
	{
		this.target = GameObject.FindWithTag("Player");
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

	public virtual void Main()
	{
	}

	public virtual void speedy()
	{
		// Multiplies the current speed, so repeated calls compound.
		this.agent.speed = this.agent.speed * 1.5f;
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
		// Both calls are measured from Start, not chained. A base speed of 10 becomes 15 after one
		// minute and 22.5 after two, which is 2.25 times the original.
		this.Invoke("speedy", 60f);
		this.Invoke("speedy", 120f);
	}

	public virtual void transport()
	{
		// Survives only with tag "4", "3" or "2" and x below 1500. For example, tag "4" at x 800
		// jumps to 2867.22; otherwise the object is destroyed after one frame.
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
}
