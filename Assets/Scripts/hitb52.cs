/*
 * Counts missile contacts on one damageable part of a boss and records a single hit in the shared
 * spmaster counters once the part's own threshold is reached. Every part running this script feeds
 * the same spmaster.bosshits total. The hit that brings that total to bosshitlimit kills the boss,
 * calls otherscript.godie and may advance the level through gems.nextlevel. Awake clears the
 * shared counters when the scene loads, before any trigger events.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class hitb52 : MonoBehaviour
{
    public float a;
    public float bosshitlimit;
    public float hitlimit;
    public float gemlimit;
    public float ttlbosses;
    public bool once;
    public ParticleSystem part;
    public string taggy;
    public GameObject message;
    public GameObject parenty;
    public GameObject plane;
    public gems other;
    public GameObject explo;
    public GameObject xplo;
    public dieplane otherscript;
    public virtual void Awake()
    {
        spmaster.airshiphits = 0;
        spmaster.bosshits = 0;
        spmaster.bosskills = 0;
    }
    public virtual void Start()
    {
    }
    /// <summary>
    /// Both entry and exit count, so one missile passing through adds 2 to a; with hitlimit 3, a
    /// second missile's entry reaches the limit.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile")
        {
            a = a + 1;
            StartCoroutine_Auto(check());
        }
    }
    public virtual void OnTriggerExit(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile")
        {
            a = a + 1;
            StartCoroutine_Auto(check());
        }
    }
    public virtual IEnumerator check()
    {
        if (!(a < hitlimit))
        {
            if (!once)
            {
                spmaster.bosshits++;
                gameObject.renderer.enabled = true;
                once = true;
                part.Play();
                Instantiate(xplo, parenty.transform.position, parenty.transform.localRotation);
                yield return null;
                yield return null;
                yield return null;
                gameObject.renderer.enabled = true;
                if (spmaster.bosshits < bosshitlimit)
                {
                    yield break;
                }
                // The message waits 4 seconds and gomessage checks the gem count again, so gems
                // picked up in the meantime cancel it.
                if (spmaster.gemcount < gemlimit)
                {
                    Invoke("gomessage", 4);
                }
                spmaster.bosskills++;
                spmaster.enemykill++;
                print("airship destroyed");
                otherscript.godie();
                // The level advances only once, because levelend stops any later boss kill from
                // repeating it.
                if (spmaster.gemcount < gemlimit || spmaster.bosskills < ttlbosses || spmaster.levelend)
                {
                    yield break;
                }
                spmaster.levelend = true;
                spmaster.level++;
                StartCoroutine_Auto(other.nextlevel());
            }
            yield break;
        }
    }
    public virtual void gomessage()
    {
        if (!(spmaster.gemcount >= gemlimit))
        {
            message.animation.Play("message2");
        }
    }
}
