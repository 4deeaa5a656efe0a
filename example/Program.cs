// The example: the host's part for the game's first scene, the boot and version check, and no
// more. It builds the main camera, the object that carries mpmaster and the splash object, runs
// frames until a level loads, and prints the boot result. With the web-server stand-in running and
// GAME_WEB_SERVER naming it (see the README) the boot ends in "menuspmp", without it in "version".
using System;
using UnityEngine;

Engine.Reset();

var camera = new GameObject("Main Camera") { tag = "MainCamera" };
camera.AddComponent<Camera>();

var music = new GameObject("begin");
music.AddComponent<AudioSource>();
var master = new GameObject("master");
master.AddComponent<AudioSource>();
master.AddComponent<mpmaster>().beginaa = music;

var logo = new GameObject("splash");
logo.AddComponent<Renderer>();
logo.AddComponent<GUIText>();
logo.AddComponent<splash>();
logo.AddComponent<showurl>();

bool loaded = Engine.RunUntil(() => Engine.Loads.Count > 0, 1000);

Console.WriteLine("aspect code:  " + mpmaster.camaspect);
Console.WriteLine("version text: " + (string.IsNullOrEmpty(mpmaster.check) ? "(none)" : mpmaster.check));
Console.WriteLine("loaded level: " + (loaded ? Engine.Loads[0] : "(none)"));
