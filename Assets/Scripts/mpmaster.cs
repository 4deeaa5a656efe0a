/*
 * Polls the scene for objects tagged damagep1 and damagep2 and mirrors whether both exist into the
 * static gamestart flag, beside other shared static settings. Update rescans periodically, clears
 * neutral once both objects have x scale 1, and plays this object's and beginaa's audio once per
 * game start, stopping its own audio when the game ends.
 */
using UnityEngine;

public class mpmaster : MonoBehaviour
{

	
	public static bool gamestart;
	
	public GameObject p1damage;
	public GameObject p2damage;
	public bool found;
	public bool once;
	
	// Use this for initialization
	void Awake () 
	{
		
		if (Input.isGyroAvailable)
		{
				print("mobile is true");
			
		}
		client="skybattles-mp";
		
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	public int tt;
	void Update () 
	{
		
		tt++;
		// findy resets tt to 0, so the scan runs on every 46th frame.
		if (tt>45)
		{
		
		if (found&&neutral)
		{
			if (p1damage.transform.localScale.x==1)
			{
				if (p2damage.transform.localScale.x==1)
				{
					neutral=false;
				}
			}
		}
		 findy();
			
		}
	
	// once stops the music restarting each frame; offmusic clears it so the next game start plays
	// again.
	if (gamestart&&!once)
	{
			neutral=false;
			once=true;
			audio.Play();
			beginaa.audio.Play();
		
	}
		
		if (!gamestart&&once)
	{
			offmusic();
			
		
	}

	}
	void findy()
	{
		tt=0;
		p1damage = GameObject.FindWithTag ("damagep1");
		p2damage = GameObject.FindWithTag ("damagep2");
		if (p1damage!=null&&p2damage!=null)
		{
		found= true;
		gamestart=true;		
		}
		else 
		{
		found=false;
		gamestart=false;		
		}
	}
	
	
	public GameObject beginaa;
	
	public string client;
	
	public static bool mouse;
	public static bool keyboard;
	public static bool mobile;
	public bool gyroBool;
	
	public static string check;

	public static bool choosemap;
	public static string map;
	public static bool neutral;
	
	public static bool bots;
	public static bool connected;
	
	public static int p1kills;
	public static int p2kills;
	public static int p1score;
	public static int p2score;
	
	public static bool ads;
	public static bool fullscreen;
	public static bool inverty;
	public static bool demo = true;
	public static bool report = true;
	public static bool web=true;
	public static string camaspect;
	public static bool nodamage;
	public static string version="skybattlesversion6";
	


	void offmusic()
	{
		once=false;
		audio.Stop();
		
		
	}
}
