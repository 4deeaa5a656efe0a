/*
 * Counts missile hits on a boss robot and runs a one-time death sequence once the count passes
 * robohitlimit. Each hit lights lt for two frames. die starts mess, raises the shared
 * spmaster.bosskills, spawns fire, removes robotop, sets spmaster.robotdie and spawns death.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class robokill : MonoBehaviour
{
    public GameObject death;
    public GameObject robotop;
    public int robohit;
    public float robohitlimit;
    public bool once;
    public GameObject lt;
    public GameObject fire;
    public GameObject message;
    public GameObject robobottom;

    public virtual void Awake()
    {
        // Zeroed on Awake so that later die calls count up from a fresh start.
        spmaster.bosskills = 0;
    }

    public virtual void Start()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "missile")
        {
            lt.light.enabled = true;
            this.robohit++;
            // Fires only when robohit exceeds the limit, so with robohitlimit 3 the fourth hit
            // starts die; once stops later hits from starting it again.
            if (!(this.robohit <= robohitlimit) && !once)
            {
                once = true;
                StartCoroutine(die());
            }
            // The two frame waits keep the light on briefly before it is switched off.
            yield return null;
            yield return null;
            lt.light.enabled = false;
        }
    }

    public virtual IEnumerator mess()
    {
        yield return new WaitForSeconds(0.75f);
        message.animation.Play("message2");
    }

    public virtual IEnumerator die()
    {
        StartCoroutine(mess());
        spmaster.bosskills++;
        robotop.animation.CrossFade("roboidle");
        yield return new WaitForSeconds(1f);
        Instantiate(fire, transform.position, transform.rotation);
        yield return null;
        yield return null;
        Destroy(robotop);
        spmaster.robotdie = true;
        Instantiate(death, transform.position, transform.rotation);
        robobottom.animation.Stop();
    }

    public virtual void Main()
    {
    }
}
