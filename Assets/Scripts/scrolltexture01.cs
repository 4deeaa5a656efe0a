/*
 * Scrolls the main texture along negative u by scrollSpeed units a second, in 0.05 s steps driven
 * from Main.
 */
using UnityEngine;

[System.Serializable]
public class scrolltexture01 : MonoBehaviour
{
    public float scrollSpeed = 0.5f;
    public float offset;

    public virtual void Start()
    {
    }

    public virtual void tex()
    {
        offset += scrollSpeed * 0.05f;
        renderer.material.mainTextureOffset = new Vector2(-offset, 0f);
    }

    public virtual void Main()
    {
        InvokeRepeating("tex", 0.05f, 0.05f);
    }
}
