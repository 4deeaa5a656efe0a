/*
 * Steers a NavMeshAgent toward a target object on every physics step while able is set. Start
 * chooses the object tagged "target", or "Player" on level 3, and check switches to Player.
 * transport uses the tag captured in Start to move the object along x or to destroy it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class navmeshairshipsp : MonoBehaviour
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

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		this.able = true;
		// An object with this tag must exist when Start runs, because FixedUpdate reads its
		// position on every step.
		this.target = GameObject.FindWithTag("target");
		if (spmaster.level == 3)
		{
			this.target = GameObject.FindWithTag("Player");
		}
		this.myt = transform;
		// reset refers to the same Transform as myt, so it follows the object rather than keeping
		// its starting point.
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

	public virtual void check()
	{
		this.target = GameObject.FindWithTag("Player");
	}

	public virtual void transport()
	{
		// die starts true and is cleared only when a listed tag matches and x is below 1500. For
		// example, tag "3" at x 1200 moves to x 3100.22 and survives, while tag "3" at x 2000, or
		// any unlisted tag, is destroyed.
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
			// destro waits one frame before destroying the object.
			StartCoroutine(destro());
		}
	}
}
