/*
 * Plays its audio on Ventosus and destroys itself on every other map.
 */
using UnityEngine;

[System.Serializable]
public class sound : MonoBehaviour
{
    public virtual void Awake()
    {
        if (mpmaster.map == "Ventosus") audio.Play();
        else Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
