/*
 * Keeps a rigidbody near 150 units above the ground. A downward ray measures the gap, forces push
 * the body toward that height, and its y is clamped to between 85 and 250. Mine triggers block the
 * downward push and up triggers lift it.
 */
using UnityEngine;

[System.Serializable]
public class shipupdown : MonoBehaviour
{
    public float dist;
    public bool isblocked;

    public virtual void Update()
    {
        RaycastHit hit = default(RaycastHit);
        // When the ray misses, dist keeps its last value.
        if (Physics.Raycast(transform.position, -Vector3.up, out hit)) dist = hit.distance;
        if (!(dist <= 150) && !isblocked) rigidbody.AddForce(0, -20, 0);
        // At exactly 150 neither force applies.
        if (!(dist >= 150)) if (!(transform.position.y >= 200))
            {
                print("up");
                rigidbody.AddForce(0, 20, 0);
            }
        transform.position = new Vector3(transform.position.x, Mathf.Clamp(transform.position.y, 85, 250), transform.position.z);
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "mine") isblocked = true;
        if (other.gameObject.tag == "up") if (!(transform.position.y >= 200)) rigidbody.AddRelativeForce(0, 22, 0);
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "mine") isblocked = false;
    }

    public virtual void Main()
    {
    }
}
