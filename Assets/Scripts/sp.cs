/*
 * A player touching this trigger calls splay on the linked spmpmenu2, only on the first touch
 * because of once.
 */
using UnityEngine;

[System.Serializable]
public class sp : MonoBehaviour
{
    public bool once;
    public spmpmenu2 other;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            print("sp");
            loady();
        }
    }

    public virtual void loady()
    {
        if (!once)
        {
            once = true;
            other.splay();
        }
    }

    public virtual void Main()
    {
    }
}
