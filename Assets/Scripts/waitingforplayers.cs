/*
 * Each check shows mat1 once the game has started. Until then it shows mat2 and resets both shared
 * scores to zero.
 */
using UnityEngine;

public class waitingforplayers : MonoBehaviour {

	public Material mat1;
	public Material mat2;

	public void check() {


		if (mpmaster.gamestart) {
						renderer.material = mat1;
				} else {
			
						mpmaster.p1score = 0;
						mpmaster.p2score = 0;

						renderer.material = mat2;
				}
		
		
		
		}

	public void Main() {

		InvokeRepeating("check",1,1);}

}
