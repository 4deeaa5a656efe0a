/*
 * Sets the playback speed of the searock1 clip to speedy1 on Awake.
 */
using UnityEngine;

[System.Serializable]
public class searock1 : MonoBehaviour
{
    public float speedy1;

    public virtual void Awake()
    {
        animation["searock1"].speed = speedy1;
    }

    public virtual void Main()
    {
    }
}
