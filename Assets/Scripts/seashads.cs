/*
 * Removes this object on Awake when mpmaster.map is Glacio, Quark or Ventosus; on other maps it
 * stays.
 */
using UnityEngine;

[System.Serializable]
public class seashads : MonoBehaviour
{
    public virtual void Awake()
    {
        if (mpmaster.map == "Glacio") Destroy(gameObject);
        if (mpmaster.map == "Quark") Destroy(gameObject);
        if (mpmaster.map == "Ventosus") Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
