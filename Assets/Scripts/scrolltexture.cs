using UnityEngine;

[System.Serializable]
public class scrolltexture : MonoBehaviour
{
    public float scrollSpeed = 0.5f;
    public float offset;

    public virtual void Start()
    {
    }

    /// <summary>
    /// offset grows by scrollSpeed times the 0.05 s interval, so by scrollSpeed a second. Main
    /// texture scrolls along negative v, bump map along u.
    /// </summary>
    public virtual void tex()
    {
        offset += scrollSpeed * 0.05f;
        renderer.material.mainTextureOffset = new Vector2(0f, -offset);
        renderer.material.SetTextureOffset("_BumpMap", new Vector2(offset, 0f));
    }

    public virtual void Main()
    {
        // tex first runs after 0.05 s, then every 0.05 s.
        InvokeRepeating("tex", 0.05f, 0.05f);
    }
}
