/*
 * Spins the object about its local z axis at tt degrees per second; changedir reverses the spin.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rotomine : MonoBehaviour
{
    public float rr = 1f;
    public float tt;
    public float nn;
    public bool able;

    public virtual void Update()
    {
        // rr starts at 1, so with tt at 90 it reaches 181 after two seconds.
        rr += tt * Time.deltaTime;
        Vector3 angles = transform.localEulerAngles;
        angles.z = rr;
        transform.localEulerAngles = angles;
    }

    public virtual void changedir()
    {
        tt *= -1f;
    }

    public virtual IEnumerator reseter()
    {
        yield return new WaitForSeconds(0.25f);
        able = true;
    }

    public virtual void Main()
    {
    }
}
