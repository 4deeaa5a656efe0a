/*
 * Fires a missile when a touch lands in the bottom-right corner of the screen, at most once every
 * 0.25 s. able gates each shot and delayit reopens it.
 */
using UnityEngine;

[System.Serializable]
public class shootspdpad : MonoBehaviour
{
    public bool able;
    public Transform missile;
    public GameObject shooty;
    public int t;
    public float rate;
    public bool joy;
    public int limitx;
    public int limity;

    public virtual void Awake()
    {
        // Destroy is deferred, so the rest of Awake still runs even when dpad is off.
        if (!spmaster.dpad) Destroy(this);
        // On a 1920 by 1080 screen, limitx is 1651 and limity is 216, so a touch fires only when x
        // is above 1651 and y is below 216, counted from the bottom left.
        limitx = (int)(Screen.width * 0.86f);
        limity = (int)(Screen.height * 0.2f);
        able = true;
    }

    public virtual void delayit()
    {
        able = true;
    }

    public virtual void Update()
    {
        Touch curTouch;
        if (Input.touchCount == 1)
        {
            curTouch = Input.GetTouch(0);
            if (!(curTouch.position.x <= limitx)) if (!(curTouch.position.y >= limity) && able)
                    {
                        able = false;
                        shooty.audio.Play();
                        Instantiate(missile, transform.position, transform.rotation);
                        Invoke("delayit", 0.25f);
                    }
        }
        // With two touches both are checked, but the first to fire clears able, so one frame
        // spawns at most one missile; with three or more touches nothing fires.
        if (Input.touchCount == 2)
        {
            curTouch = Input.GetTouch(0);
            if (!(curTouch.position.x <= limitx)) if (!(curTouch.position.y >= limity) && able)
                    {
                        able = false;
                        shooty.audio.Play();
                        Instantiate(missile, transform.position, transform.rotation);
                        Invoke("delayit", 0.25f);
                    }
            curTouch = Input.GetTouch(1);
            if (!(curTouch.position.x <= limitx)) if (!(curTouch.position.y >= limity) && able)
                    {
                        able = false;
                        shooty.audio.Play();
                        Instantiate(missile, transform.position, transform.rotation);
                        Invoke("delayit", 0.25f);
                    }
        }
    }

    public virtual void Main()
    {
    }
}
