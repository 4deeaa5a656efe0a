/*
 * Keeps this object 50 units below target each frame and removes itself once target is gone.
 */
using UnityEngine;

public class cyctop : MonoBehaviour {
	public Transform target;

	public Transform myt;

	public void Awake()
	{
		myt = transform;
	}

	public void Update()
	{
		if (target != null)
		myt.position = target.position + new Vector3(0, -50, 0);
		else
		Destroy(gameObject);
	}
	
	public void Main () {
	
	}
}
