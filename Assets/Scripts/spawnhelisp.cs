/*
 * Spawns one heli at this object's position and rotation on Awake.
 */
using UnityEngine;

[System.Serializable]
public class spawnhelisp : MonoBehaviour
{
    public float id;
    public GameObject heli;

    public virtual void Awake()
    {
        spawn();
    }

    public virtual void spawn()
    {
        Instantiate(heli, transform.position, transform.rotation);
    }

    public virtual void Main()
    {
    }
}
