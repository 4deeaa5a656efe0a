/*
 * Turns a model between four facings by chaining turn and idle animations. The direction methods
 * only store a target in where: north is 1, west 2, south 3 and east 4. check compares that target
 * with the idle clip now playing, where idle1 to idle4 match where 1 to 4, and starts the
 * coroutine that plays the turn. Main schedules check every three seconds, so a new target takes
 * effect at the next tick.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class robolook : MonoBehaviour
{
    public bool once;
    /// <summary>
    /// Target facing from 1 to 4. At its default of 0 no branch of check matches, so the model
    /// stays put.
    /// </summary>
    public int where;

    public virtual void check()
    {
        if (animation.IsPlaying("idle1") && where == 2) StartCoroutine(onetwo());
        if (animation.IsPlaying("idle1") && where == 3) StartCoroutine(onethree());
        if (animation.IsPlaying("idle1") && where == 4) StartCoroutine(onefour());
        if (animation.IsPlaying("idle2") && where == 3) StartCoroutine(twothree());
        if (animation.IsPlaying("idle2") && where == 4) StartCoroutine(twofour());
        if (animation.IsPlaying("idle2") && where == 1) StartCoroutine(twoone());
        if (animation.IsPlaying("idle4") && where == 1) StartCoroutine(fourone());
        if (animation.IsPlaying("idle4") && where == 2) StartCoroutine(fourtwo());
        if (animation.IsPlaying("idle4") && where == 3) StartCoroutine(fourthree());
        if (animation.IsPlaying("idle3") && where == 1) StartCoroutine(threeone());
        if (animation.IsPlaying("idle3") && where == 2) StartCoroutine(threetwo());
        if (animation.IsPlaying("idle3") && where == 4) StartCoroutine(threefour());
    }

    /// <summary>
    /// A single-step turn plays one turn clip for a second and then settles on the new idle.
    /// </summary>
    public virtual IEnumerator threefour()
    {
        animation.Play("turn3");
        yield return new WaitForSeconds(1f);
        animation.Play("idle4");
    }

    public virtual IEnumerator threetwo()
    {
        print("threetwo");
        animation.Play("turn10");
        yield return new WaitForSeconds(1f);
        animation.Play("idle2");
    }

    /// <summary>
    /// A two-step turn passes through an intermediate idle: 3 to 1 goes via idle4 and takes three
    /// seconds in all, the same as the check interval.
    /// </summary>
    public virtual IEnumerator threeone()
    {
        animation.Play("turn3");
        yield return new WaitForSeconds(1f);
        animation.Play("idle4");
        yield return new WaitForSeconds(1f);
        animation.Play("turn4");
        yield return new WaitForSeconds(1f);
        animation.Play("idle1");
    }

    public virtual IEnumerator onetwo()
    {
        animation.Play("turn1");
        yield return new WaitForSeconds(1f);
        animation.Play("idle2");
    }

    public virtual IEnumerator onethree()
    {
        animation.Play("turn1");
        yield return new WaitForSeconds(1f);
        animation.Play("idle2");
        yield return new WaitForSeconds(1f);
        animation.Play("turn2");
        yield return new WaitForSeconds(1f);
        animation.Play("idle3");
    }

    public virtual IEnumerator onefour()
    {
        print("one four");
        animation.Play("turn8");
        yield return new WaitForSeconds(1f);
        animation.Play("idle4");
    }

    public virtual IEnumerator twothree()
    {
        animation.Play("turn2");
        yield return new WaitForSeconds(1f);
        animation.Play("idle3");
    }

    /// <summary>
    /// 2 to 4 passes through idle1 rather than idle3.
    /// </summary>
    public virtual IEnumerator twofour()
    {
        animation.Play("turn11");
        yield return new WaitForSeconds(1f);
        animation.Play("idle1");
        yield return new WaitForSeconds(1f);
        animation.Play("turn8");
        yield return new WaitForSeconds(1f);
        animation.Play("idle4");
    }

    public virtual IEnumerator twoone()
    {
        print("two one");
        animation.Play("turn11");
        yield return new WaitForSeconds(1f);
        animation.Play("idle1");
    }

    public virtual IEnumerator fourthree()
    {
        print("four three");
        animation.Play("turn9");
        yield return new WaitForSeconds(1f);
        animation.Play("idle3");
    }

    public virtual IEnumerator fourone()
    {
        animation.Play("turn4");
        yield return new WaitForSeconds(1f);
        animation.Play("idle1");
    }

    /// <summary>
    /// 4 to 2 also passes through idle1.
    /// </summary>
    public virtual IEnumerator fourtwo()
    {
        animation.Play("turn4");
        yield return new WaitForSeconds(1f);
        animation.Play("idle1");
        yield return new WaitForSeconds(1f);
        animation.Play("turn1");
        yield return new WaitForSeconds(1f);
        animation.Play("idle2");
    }

    public virtual void north()
    {
        where = 1;
    }

    public virtual void west()
    {
        where = 2;
    }

    public virtual void south()
    {
        where = 3;
    }

    public virtual void east()
    {
        where = 4;
    }

    public virtual void Main()
    {
        // The first check comes after three seconds and then every three seconds after that; the
        // string must match the method name check.
        InvokeRepeating("check", 3f, 3f);
    }
}
