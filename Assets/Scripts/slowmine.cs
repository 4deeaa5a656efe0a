/*
 * Aims at the Player-tagged object, gets one forward push, and removes itself after ten seconds.
 */
using UnityEngine;

[System.Serializable]
public class slowmine : MonoBehaviour
{
    public GameObject target;

    public virtual void Awake()
    {
        // Needs a Player-tagged object at Awake; without one, target is null and the next line
        // throws.
        target = GameObject.FindWithTag("Player");
        transform.LookAt(target.transform.position);
    }

    public virtual void Start()
    {
        Invoke("destro", 10f);
        rigidbody.AddRelativeForce(0, 0, 5000);
    }

    public virtual void destro()
    {
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
