/*
 * A player touching this trigger sets spmaster.joystick to false and calls mouse on the linked
 * kbmousesingleplayer2, but only the first time.
 */
using UnityEngine;

[System.Serializable]
public class selmouse : MonoBehaviour
{
    public bool once;
    public kbmousesingleplayer2 other;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            spmaster.joystick = false;
            print("mouse");
            loady();
        }
    }

    /// <summary>
    /// Here other is the field, not the collider parameter of OnTriggerEnter.
    /// </summary>
    public virtual void loady()
    {
        if (!once)
        {
            once = true;
            other.mouse();
        }
    }

    public virtual void Main()
    {
    }
}
