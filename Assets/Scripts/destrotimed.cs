/*
 * Main schedules destro, which removes this object after t seconds.
 */
using UnityEngine;

public class destrotimed : MonoBehaviour {
  public float t;
  public void destro(){
	Destroy(gameObject);
  }
	
  public void Main () {
    Invoke("destro",t);
  }
}
