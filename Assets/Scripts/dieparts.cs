/*
 * On godie, throws a piece upward and along its local z; afterwards it is pulled down every 0.2 s,
 * and after it touches the floor it is damped and its collider is turned off.
 */
using UnityEngine;
using System.Collections;

public class dieparts : MonoBehaviour {
	public bool able;
	public int t=-2222;
	public int r;
	public bool die;
	
	/// <summary>
	/// One upward push, then the local z force three times, three frames apart; die is set after
	/// the last one, which enables looper and the floor check.
	/// </summary>
	public IEnumerator godie(){
		rigidbody.AddForce (0,900,0);
		rigidbody.isKinematic=false;
		rigidbody.AddRelativeForce ( 0,0, t );
		yield return null;
		yield return null;
		yield return null;
		rigidbody.AddRelativeForce ( 0,0, t );
		yield return null;
		yield return null;
		yield return null;
		rigidbody.AddRelativeForce ( 0,0, t );
		yield return null;
		yield return null;
		yield return null;
		die=true;
	}
	
	
	public void Awake(){
		t= Random.Range(-3222,-6444);
		r= Random.Range(-5000,5000);

	}
	
	/// <summary>
	/// Main runs this every 0.2 s after a 2 s delay. After die it adds downward force and scales t
	/// by 0.88, so -4000 becomes -3520.
	/// </summary>
	public void looper(){
		if(die){
			rigidbody.AddForce (0,-400,0);
			t=(int)(t*0.88f);
		}
	}


public void OnTriggerEnter( Collider other ) {
		
		// Only the first floor contact after die counts, and sink disables the collider three
		// seconds later.
		if( other.gameObject.tag == "floor" && !able && die){
			rigidbody.drag=10;
			able=true;
			Invoke("sink", 3);
			
		}
	
}
	
	public void sink(){
				if(gameObject.collider != null)
					gameObject.collider.enabled=false;
	}
	
	public void Main () {
		InvokeRepeating("looper", 2, 0.2f );
	}
}
