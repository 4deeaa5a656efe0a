/*
 * A player touching this trigger calls keyboard on the linked mpmenu2 once and leaves
 * spmaster.joystick unchanged.
 */
using UnityEngine;

[System.Serializable]
public class selkeybmp : MonoBehaviour
{
    public bool once;
    public mpmenu2 other;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            print("keyb");
            loady();
        }
    }

    /// <summary>
    /// Here other is the field, not the collider parameter.
    /// </summary>
    public virtual void loady()
    {
        if (!once)
        {
            once = true;
            other.keyboard();
        }
    }

    public virtual void Main()
    {
    }
}
