/*
 * Tracks missile contacts on one part of a boss, updating a HUD texture strip and a glow effect on
 * each hit. When the part's threshold is reached, it counts one shared boss hit in spmaster. Parts
 * share spmaster.bosshits, and the hit that brings it to bosshitlimit counts the kill. That hit
 * then either shows the gem reminder or starts gems.nextlevel, and destroys the parent object.
 * Awake clears the shared counters at scene load.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class hitcyclops : MonoBehaviour
{
    public float a;
    public float hitlimit;
    public bool once;
    public ParticleSystem part;
    public string taggy;
    public GameObject message;
    public GameObject parenty;
    public GameObject explo;
    public ParticleSystem glo;
    public float gemlimit;
    public float ttlbosses;
    public int bosshitlimit;
    public GameObject xplo;
    public gems other;
    public GameObject hud;
    public virtual void Awake()
    {
        spmaster.airshiphits = 0;
        spmaster.bosshits = 0;
        spmaster.bosskills = 0;
    }
    public virtual void Start()
    {
    }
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
    public virtual void damage()
    {
        gameObject.renderer.enabled = true;
    }
    public virtual IEnumerator check()
    {
        // The texture offset selects a frame of the HUD strip: 0.33 marks the part as struck, and
        // 0.66 below marks it as destroyed.
        if (!once)
        {
            hud.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.33f, 0));
        }
        // Every call restarts the glow and stops it a second later, so an older coroutine can stop
        // a glow that a newer hit started.
        glo.Play();
        if (!(a < hitlimit))
        {
            if (!once)
            {
                hud.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.66f, 0));
                spmaster.bosshits++;
                // The renderer comes on half a second later through damage, and it is also enabled
                // after the three-frame wait.
                Invoke("damage", 0.5f);
                once = true;
                part.Play();
                Instantiate(xplo, transform.position, transform.rotation);
                yield return null;
                yield return null;
                yield return null;
                gameObject.renderer.enabled = true;
                if (spmaster.bosshits >= bosshitlimit)
                {
                    spmaster.bosskills++;
                    spmaster.enemykill++;
                    if (spmaster.gemcount < gemlimit)
                    {
                        gomessage();
                    }
                    // This branch checks only the gem count before starting the next level;
                    // ttlbosses and spmaster.levelend are not consulted.
                    if (spmaster.gemcount >= gemlimit)
                    {
                        StartCoroutine_Auto(other.nextlevel());
                    }
                    print("airship destroyed");
                    Instantiate(explo, parenty.transform.position, parenty.transform.rotation);
                    Destroy(parenty);
                }
            }
        }
        yield return new WaitForSeconds(1);
        glo.Stop();
    }
    public virtual void gomessage()
    {
        if (!(spmaster.gemcount >= gemlimit))
        {
            message.animation.Play("message2");
        }
    }
}
