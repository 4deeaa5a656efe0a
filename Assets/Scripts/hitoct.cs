/*
 * Tracks missile contacts on one part of a boss, stepping a HUD texture strip and flashing a glow
 * on each hit. At hitlimit it counts one shared spmaster.bosshits. The hit that brings the shared
 * total to bosshitlimit kills the boss once, guarded by spmaster.isbossdieing. It then shows the
 * gem reminder or starts gems.nextlevel, and destroys the parent. Awake clears the counters and
 * the guard at scene load.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class hitoct : MonoBehaviour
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
        spmaster.isbossdieing = false;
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
        // Offset 0.33 shows the struck frame of the HUD strip, and 0.66 below shows the destroyed
        // frame.
        if (!once)
        {
            hud.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.33f, 0));
        }
        // Each call stops the glow one second later, so overlapping hits can cut a newer glow
        // short.
        glo.Play();
        if (!(a < hitlimit))
        {
            if (!once)
            {
                hud.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.66f, 0));
                spmaster.bosshits++;
                Invoke("damage", 0.5f);
                once = true;
                part.Play();
                Instantiate(xplo, transform.position, transform.rotation);
                yield return null;
                yield return null;
                yield return null;
                gameObject.renderer.enabled = true;
                // isbossdieing lets only the first part that crosses the limit run the kill; later
                // parts that also push bosshits past it skip this block.
                if (spmaster.bosshits >= bosshitlimit && !(spmaster.isbossdieing))
                {
                    spmaster.isbossdieing = true;
                    spmaster.bosskills++;
                    spmaster.enemykill++;
                    if (spmaster.gemcount < gemlimit)
                    {
                        gomessage();
                    }
                    // Only the gem count is checked here before the next level starts.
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
