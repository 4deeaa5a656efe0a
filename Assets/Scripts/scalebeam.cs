/*
 * Shrinks p along y while this trigger overlaps a world-tagged collider, and stretches it back
 * when the overlap ends.
 */
using UnityEngine;

[System.Serializable]
public class scalebeam : MonoBehaviour
{
    public Transform p;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "world")
        {
            // The guard reads this object's own y scale, while the change is applied to p.
            if (!(transform.localScale.y <= 0.1f))
            {
                Vector3 scale = p.transform.localScale;
                scale.y = p.transform.localScale.y - 0.2f;
                p.transform.localScale = scale;
            }
        }
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "world")
        {
            if (!(transform.localScale.y <= 0.1f))
            {
                // Runs on each physics step of the overlap, so p with a y scale of 1 drops to 0.4
                // after three steps.
                Vector3 scale = p.transform.localScale;
                scale.y = p.transform.localScale.y - 0.2f;
                p.transform.localScale = scale;
            }
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "world")
        {
            Vector3 scale = p.transform.localScale;
            // Exit adds a flat 1, however much the enter and stay calls took off.
            scale.y = p.transform.localScale.y + 1f;
            p.transform.localScale = scale;
        }
    }

    public virtual void Main()
    {
    }
}
