/*
 * Counts missile contacts on one part of a multi-part target and adds one to the shared
 * spmaster.airshiphits2 counter when a reaches hitlimit. The part whose hit brings that counter to
 * 11 plays the message, spawns the large explosion and destroys the parent object. Awake resets
 * the counter at scene load.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class hitdragon2 : MonoBehaviour
{
    public float a;
    public float hitlimit;
    public bool once;
    public ParticleSystem part;
    public string taggy;
    public GameObject message;
    public GameObject parenty;
    public GameObject explo;
    public GameObject xplo;
    public virtual void Awake()
    {
        spmaster.airshiphits2 = 0;
    }
    public virtual void Start()
    {
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        // Entering and leaving the trigger both count, so each missile passing through adds 2 to
        // a.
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
            // once limits each part to a single contribution to the shared counter.
            if (!once)
            {
                spmaster.airshiphits2++;
                once = true;
                part.Play();
                Instantiate(xplo, transform.position, transform.rotation);
                yield return null;
                yield return null;
                yield return null;
                if (spmaster.airshiphits2 >= 11)
                {
                    message.animation.Play("message2");
                    print("airship destroyed");
                    Instantiate(explo, parenty.transform.position, parenty.transform.rotation);
                    Destroy(parenty);
                }
            }
            yield break;
        }
    }
}
