/*
 * Removes its own game object on awake whenever spmaster.mobile is set.
 */
using System;
using UnityEngine;

[Serializable]
public class highwater : MonoBehaviour
{
    public virtual void Awake()
    {
        if (mpmaster.mobile) UnityEngine.Object.Destroy(gameObject);
    }
}
