/*
 * Sets the mass to 1.2 inside a slow-tagged trigger and back to 1 on leaving one, even if another
 * still overlaps.
 */
using UnityEngine;

[System.Serializable]
public class slowdown : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "slow") rigidbody.mass = 1.2f;
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "slow") rigidbody.mass = 1f;
    }

    public virtual void Main()
    {
    }
}
