/*
 * Stores the network reachability value as text at start.
 */
using System;
using UnityEngine;

public class version : MonoBehaviour {

 	public string web;
	
	public string message;

 	public void Start ()
	{
		
		web = "" + Application.internetReachability;
		
		if (web.Contains("Via")) 
		{
		}
		
	}
}
