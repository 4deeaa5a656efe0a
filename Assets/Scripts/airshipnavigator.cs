using UnityEngine;

[System.Serializable]
public class airshipnavigator : MonoBehaviour {
	public Transform target;
	public Transform thetarget;
	public Transform thetarget2;

	//final distance to target
	public float dist;

	//set speed in editor
	public float speed;
	
	// Update is called once per frame
	public virtual void Update (){

		//time since last update
		float step = speed * Time.deltaTime;
		dist=Vector3.Distance (target.position, transform.position);

		// Beyond 100 units, the aim point chases the target with low drag. Closer in, it drifts
		// toward thetarget2 and drag 55 nearly stops the ship.
		if (dist>100) {
			rigidbody.drag=1;
			thetarget.transform.position = Vector3.Lerp (thetarget.transform.position, target.position, step);
		}else {	
		
			thetarget.transform.position = Vector3.Lerp (thetarget.transform.position, thetarget2.transform.position, step);

			rigidbody.drag=55;
		}
		transform.LookAt(thetarget);
}
}
