/*
 * Counts missile contacts on one dragon part and adds one shared boss hit in spmaster when a
 * reaches hitlimit; the end flag then ignores further triggers. When spmaster.bosshits reaches
 * bosshitlimit, the dragon records its kill in spmaster.bosskills, plays the message, explodes and
 * destroys its parent. It starts gems.nextlevel once there are enough gems and boss kills. Awake
 * resets airshiphits and bosskills but leaves bosshits unchanged.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class hitdragon : MonoBehaviour
{
    public float a;
    public float hitlimit;
    public float bosshitlimit;
    public bool once;
    public bool end;
    public ParticleSystem part;
    public string taggy;
    public GameObject message;
    public GameObject parenty;
    public GameObject explo;
    public float gemlimit;
    public float ttlbosses;
    public GameObject xplo;
    public gems other;
    public int whichdragon;
    public virtual void Awake()
    {
        spmaster.airshiphits = 0;
        spmaster.bosskills = 0;
    }
    public virtual void Start()
    {
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile" && !(end))
        {
            a = a + 1;
            StartCoroutine_Auto(check());
        }
    }
    public virtual void OnTriggerExit(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile" && !(end))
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
                end = true;
                spmaster.bosshits++;
                once = true;
                part.Play();
                print("play smoke");
                Instantiate(xplo, transform.position, transform.rotation);
                yield return null;
                yield return null;
                yield return null;
                if (!(spmaster.bosshits < bosshitlimit))
                {
                    // The checks for bosskills of 1 or more run before the checks for 0. So a
                    // first dragon kill turns 0 into 1, and a second turns 1 into 2. In the
                    // reverse order, a 0 would become 1 and then 2 in the same pass. A whichdragon
                    // other than 1 or 2 leaves the count unchanged.
                    if (whichdragon == 1 && spmaster.bosskills >= 1)
                    {
                        spmaster.bosskills = 2;
                    }
                    if (whichdragon == 2 && spmaster.bosskills >= 1)
                    {
                        spmaster.bosskills = 2;
                    }
                    if (whichdragon == 1 && spmaster.bosskills == 0)
                    {
                        spmaster.bosskills = 1;
                    }
                    if (whichdragon == 2 && spmaster.bosskills == 0)
                    {
                        spmaster.bosskills = 1;
                    }
                    spmaster.enemykill++;
                    message.animation.Play("message2");
                    Instantiate(explo, parenty.transform.position, parenty.transform.rotation);
                    // levelend makes this the only time the level advances, even if another boss
                    // part also reaches this point.
                    if (spmaster.gemcount >= gemlimit && spmaster.bosskills >= ttlbosses && !(spmaster.levelend))
                    {
                        spmaster.levelend = true;
                        spmaster.level++;
                        StartCoroutine_Auto(other.nextlevel());
                    }
                    Destroy(parenty);
                }
            }
            yield break;
        }
    }
}
