/*
 * Moves this object toward go every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class jlerp : MonoBehaviour
{
    public Transform go;
    public float xx;
    public float yy;
    public Transform myt;
    public virtual void Awake()
    {
        myt = transform;
    }
    public virtual void Update()
    {
        // Lerp clamps Time.time to 1, so after the first second the object sits exactly at go.
        transform.position = Vector3.Lerp(transform.position, go.transform.position, Time.time);
    }
}
