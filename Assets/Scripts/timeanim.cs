/*
 * Sets the named animation's playback speed to speedy in Awake.
 */
using UnityEngine;

[System.Serializable]
public class timeanim : MonoBehaviour
{

	public float speedy;
	
	public string anim;
	
	public void Awake()
	{
		animation[anim].speed = speedy;
	}
	
	public void Start ()
	{
	}
	
	public void Update ()
	{
	}
}
