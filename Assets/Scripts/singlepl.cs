/*
 * A player touching this trigger is removed, and one second later a menu or game scene loads,
 * chosen by mp and mpmaster.mobile.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class singlepl : MonoBehaviour
{
    public bool once;
    public bool toggleTxt;
    public bool togglescreen;
    public bool mp;
    public string myText;
    public string url;

    public virtual void Awake()
    {
        // url keeps its inspector value except on mobile.
        if (mpmaster.mobile) url = "http://www.gamesite.example/demoandroidsp.txt";
    }

    public virtual IEnumerator loady()
    {
        Screen.showCursor = false;
        audio.Play();
        if (mpmaster.report)
        {
            // A request starts only when mpmaster.report is set, and its response is not read.
            WWW guiwww = new WWW(url);
        }
        yield return new WaitForSeconds(1f);
        // Single player goes to a desktop or mobile menu; mp goes to a desktop menu or, on mobile,
        // straight to a game scene.
        if (!mp)
        {
            if (!mpmaster.mobile)
            {
                once = true;
                Application.LoadLevel("menukbmousedemo");
            }
            if (mpmaster.mobile)
            {
                once = true;
                Application.LoadLevel("menudemomobile");
            }
        }
        if (mp)
        {
            if (!mpmaster.mobile)
            {
                once = true;
                Application.LoadLevel("menu");
            }
            if (mpmaster.mobile)
            {
                print(mp + " " + "gomp");
                once = true;
                Application.LoadLevel("skybattles-mp1");
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // mp is cleared before loady starts, so this path picks a single-player scene unless
            // mp changes during the wait.
            mp = false;
            StartCoroutine(loady());
            Destroy(other.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
