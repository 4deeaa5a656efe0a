/*
 * When the player touches this trigger, the player object is removed, the material changes and a
 * sound plays, and one second later the scene named in level loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class robotlevel : MonoBehaviour
{
    public bool able;
    public bool once;
    public string level;
    public float xx = 0.475f;
    public float os;
    public Material mat;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        able = true;
    }

    public virtual IEnumerator loady()
    {
        renderer.material = mat;
        audio.Play();
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(level);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Overwrites any level name set in the inspector.
            level = "skybattleslevel2";
            Destroy(other.gameObject);
            StartCoroutine(loady());
        }
    }

    public virtual void Main()
    {
    }
}
