/*
 * Handles one of a pair of linked hit zones on a fish boss. Missile contacts raise a, and reaching
 * hitlimit counts one shared spmaster.bosshits. It also marks the partner zone, otherfishhit, as
 * destroyed through matchhit, so the pair adds only one hit. When bosshits reaches bosshitlimit,
 * the fish stores its yaw in spmaster.fishroto, records its kill, explodes at diepivot, may start
 * gems.nextlevel and destroys its parent. Awake clears the shared counters at scene load.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class hitfish : MonoBehaviour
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
    public GameObject damage1;
    public GameObject damage2;
    public Transform diepivot;
    public hitfish otherfishhit;
    public virtual void Awake()
    {
        spmaster.airshiphits = 0;
        spmaster.bosskills = 0;
        spmaster.bosshits = 0;
    }
    public virtual void Start()
    {
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile" && !(end))
        {
            // Only entry plays the hit sound, at a random pitch between 0.7 and 1 so repeated hits
            // sound different.
            audio.pitch = UnityEngine.Random.Range(0.7f, 1);
            audio.Play();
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
    /// <summary>
    /// The partner zone calls this. Pushing a past hitlimit and setting end and once stops this
    /// zone's triggers and keeps its check from adding another boss hit. It still shows the damage
    /// meshes and the smoke.
    /// </summary>
    public virtual void matchhit()
    {
        a = hitlimit + 1;
        end = true;
        if (damage1 != null)
        {
            damage1.renderer.enabled = true;
        }
        if (damage2 != null)
        {
            damage2.renderer.enabled = true;
        }
        once = true;
        part.Play();
        print("match hit");
    }
    public virtual IEnumerator check()
    {
        if (!(a < hitlimit))
        {
            if (!once)
            {
                // The partner is told first, and matchhit does not call back, so the two zones
                // never loop.
                otherfishhit.matchhit();
                end = true;
                spmaster.bosshits++;
                if (damage1 != null)
                {
                    damage1.renderer.enabled = true;
                }
                if (damage2 != null)
                {
                    damage2.renderer.enabled = true;
                }
                once = true;
                part.Play();
                print("play smoke");
                Instantiate(xplo, transform.position, transform.rotation);
                yield return null;
                yield return null;
                yield return null;
                if (!(spmaster.bosshits < bosshitlimit))
                {
                    print("fish is dead");
                    // The parent's yaw is saved here because Destroy below removes the parent.
                    spmaster.fishroto = parenty.transform.eulerAngles.y;
                    // The checks for 1 or more come first, so one kill raises 0 to 1 and a later
                    // kill raises 1 to 2, never both in the same pass.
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
                    Instantiate(explo, diepivot.transform.position, diepivot.transform.rotation);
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
