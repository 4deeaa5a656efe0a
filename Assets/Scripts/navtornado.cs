/*
 * Drives a NavMeshAgent toward a target on every physics step while able is set. Start picks the
 * object tagged "target", or "Player" on level 3. check switches to Player, and speedy multiplies
 * the agent's speed by 1.5 on each call, so two calls give 2.25 times. Start schedules nothing.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class navtornado : MonoBehaviour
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
		this.agent.speed = this.agent.speed * 1.5f;
	}

	public virtual void Start()
	{
		this.able = true;
		// This object must exist when Start runs, since FixedUpdate reads its position on every
		// step.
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
	}
}
