/*
 * Turns snow emission on and moves the object to layer 0 only on Glacio; on any other map the
 * object is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class snow : MonoBehaviour
{
    public ParticleSystem part;

    public virtual void Awake()
    {
        part.enableEmission = false;
        gameObject.layer = 3;
        if (mpmaster.map == "Glacio")
        {
            part.enableEmission = true;
            gameObject.layer = 0;
        }
        else Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
