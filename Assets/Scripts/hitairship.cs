/*
 * Counts missile trigger entries and exits on one airship part. When that count reaches hitlimit,
 * the part adds one to a shared total, and when the total reaches nine the whole parent airship
 * explodes.
 */
using UnityEngine;
using System.Collections;

public class hitairship : MonoBehaviour {

	public float a;
	
	public float hitlimit;
	
	public bool once;
	
	public ParticleSystem part;
	
	public string taggy;
	
	public GameObject message;
	
	public GameObject parenty;
	
	public GameObject explo;
	
	public GameObject xplo;


 	public void Awake ()
	{
		// Reset in Awake so the shared count starts at zero each time the scene loads.
		spmaster.airshiphits = 0;
	}


 	public void Start ()
	{
	}
	
 	public void OnTriggerEnter (Collider other)
	{
		taggy = other.gameObject.tag;
		
		if (taggy == "missile")
		{
		
				a = a + 1.0f;
		
				StartCoroutine(check());
		}
	}
	
 	public void OnTriggerExit (Collider other)
	{
		taggy = other.gameObject.tag;
		
		if (taggy == "missile")
		{
		
			// Exit also adds one, so a single missile passing through counts twice.
			a = a + 1.0f;
		
			StartCoroutine(check());
		}
	}
	
 	public IEnumerator check ()
	{
		
		// once keeps a part from adding to the shared count more than one time.
		if ((a >= hitlimit) && (!once))
		{
					spmaster.airshiphits +=1;
		
					gameObject.renderer.enabled  = true; 
		
					once = true;
					
					part.Play();
					
					Instantiate(xplo, transform.position, transform.rotation);
					
					yield return null;yield return null;yield return null;
					
					gameObject.renderer.enabled  = true; 
					
					if (spmaster.airshiphits >= 9)
					{
					message.animation.Play("message2");
					
					print("airship destroyed");
					
					Instantiate(explo, parenty.transform.position, parenty.transform.rotation);
					
					Destroy(parenty);
					}
					
		}
	}
}
