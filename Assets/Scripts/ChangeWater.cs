/*
 * Each key press moves to the next entry in waters, wrapping after the last, then hides every
 * water object and shows only the chosen one.
 */
using UnityEngine;

[System.Serializable]
public class ChangeWater : MonoBehaviour {
	
	public GameObject[] waters;
	private int currentIndex;
	
	// Update is called once per frame
	public virtual void Update () {
		if(Input.anyKeyDown)	
		{
		  // With three waters, presses select 1, 2, 0, 1 in turn, because currentIndex starts at
		  // 0.
		  if(currentIndex<waters.Length-1)
		  currentIndex=currentIndex+1;
			else
		  currentIndex=0;
		
		  for(int i=0;i<waters.Length;i=i+1)
		  {
		     waters[i].SetActiveRecursively(false);
		  } 
		waters[currentIndex].SetActiveRecursively(true);
        }
 	  }
	public virtual void Main(){}
}
