/*
 * Holds the single-player state as static fields, so every script reads and writes the same values
 * without needing an instance, and those values outlast Application.LoadLevel; each one starts at
 * zero or false.
 */
using UnityEngine;

/// <summary>
/// Single-player state shared by the mission scripts, the counterpart of mpmaster.
/// </summary>
public class spmaster : MonoBehaviour
{
	public static int level;
	public static int score;
	public static int gemcount;
	public static int enemykill;
	public static int bosskills;
	public static int bosshits;
	public static int airshiphits;
	public static int airshiphits2;
	public static int zone;
	public static int timer;
	public static int helihitlimit;

	public static bool isbossdieing;
	public static bool levelend;
	/// <summary>
	/// spdamage.destro sets this to true; nothing here sets it back, so it stays true through later
	/// loads.
	/// </summary>
	public static bool planeisdestroyed;
	public static bool robotdie;

	public static float fishroto;
	public static float jjx;
	public static float jjy;

	public static bool dpad;
	public static bool joystick;
	public static bool ps3controller;
	public static bool xbox360controller;
	public static bool ps4controller;
	public static bool logitechcontroller;
}
