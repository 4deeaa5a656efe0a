using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for each test: an empty scene, the game's static state as it starts, and
/// helpers that build objects as a scene would hold them.
/// </summary>
public abstract class GameTest
{
    static readonly (FieldInfo field, object value)[] statics = typeof(mpmaster).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    protected GameTest()
    {
        Engine.Reset();
        foreach (var (field, value) in statics) field.SetValue(null, value);
    }

    protected static GameObject Obj(string tag = "Untagged", Vector3 position = default, string name = "object")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = position;
        return go;
    }

    protected static T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();

    protected static Component Add(GameObject go, Type type) =>
        (Component)typeof(GameObject).GetMethod(nameof(GameObject.AddComponent)).MakeGenericMethod(type).Invoke(go, null);

    /// <summary>A script on a new object with the components that its kind uses.</summary>
    protected static T Script<T>(string tag = "Untagged", Vector3 position = default) where T : Component
    {
        var go = Obj(tag, position, typeof(T).Name);
        Add<AudioSource>(go);
        Add<Renderer>(go);
        Add<Animation>(go);
        return Add<T>(go);
    }

    /// <summary>A script on a trigger box of the given size.</summary>
    protected static T Trigger<T>(Vector3 position, float size = 10) where T : Component
    {
        var s = Script<T>("Untagged", position);
        s.transform.localScale = Vector3.one * size;
        Add<Collider>(s.gameObject).isTrigger = true;
        return s;
    }

    /// <summary>A solid box that moves only when the test moves it.</summary>
    protected static GameObject Body(string tag, Vector3 position, float size = 1)
    {
        var go = Obj(tag, position, tag);
        go.transform.localScale = Vector3.one * size;
        Add<Collider>(go);
        var rb = Add<Rigidbody>(go);
        rb.useGravity = false;
        rb.isKinematic = true;
        return go;
    }

    /// <summary>Moves the object into the trigger and runs the frame that notices it.</summary>
    protected static void Enter(GameObject who, Component trigger)
    {
        who.transform.position = trigger.transform.position;
        Engine.Frame();
    }

    /// <summary>
    /// Runs the frames up to s seconds after the last frame run: the levels load in the last one
    /// and not before.
    /// </summary>
    protected static void LoadsAfter(float s, params string[] levels)
    {
        Engine.Frames((int)System.Math.Round(s / Engine.DeltaTime) - 1);
        Xunit.Assert.Empty(Engine.Loads);
        Engine.Frame();
        Xunit.Assert.Equal(levels, Engine.Loads);
    }

    /// <summary>How many objects in the scene have the name (they are renamed as they are counted).</summary>
    protected static int Count(string name)
    {
        int n = 0;
        for (GameObject g; (g = GameObject.Find(name)) != null; n++) g.name = "counted";
        return n;
    }

    protected static void Near(Vector3 expected, Vector3 actual, float within = 0.05f) =>
        Xunit.Assert.True((expected - actual).magnitude < within, $"expected {expected}, got {actual}");

    protected static Animation Clips(GameObject go, params string[] names)
    {
        var a = go.animation ?? Add<Animation>(go);
        foreach (var n in names) a.AddClip(n, 1f);
        return a;
    }

    /// <summary>A ParticleSystem on its own object.</summary>
    protected static ParticleSystem Particles() => Add<ParticleSystem>(Obj());

    protected static Camera MainCamera(Vector3 position = default)
    {
        var cam = Add<Camera>(Obj("MainCamera", position, "Main Camera"));
        Add<Skybox>(cam.gameObject);
        return cam;
    }
}

/// <summary>The web-server stand-in on a free port of 127.0.0.1, with WWW pointed at it.</summary>
public sealed class WebServer : IDisposable
{
    readonly WebApplication app;
    readonly string store = Path.Combine(Path.GetTempPath(), "game-web-test-" + Guid.NewGuid().ToString("N"));

    public WebServer()
    {
        string url = "http://127.0.0.1:" + FreePort();
        app = GameWebServer.Start(url, Path.Combine(AppContext.BaseDirectory, "data"), store);
        Environment.SetEnvironmentVariable(WWW.ServerVariable, url);
    }

    public static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>The logged requests, once the count is reached or after 5 s.</summary>
    public string[] Requests(int atLeast = 1)
    {
        string log = Path.Combine(store, "requests.log");
        for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < atLeast); i++) System.Threading.Thread.Sleep(50);
        return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
    }

    public string[] Forms() => Directory.GetFiles(Path.Combine(store, "forms")).Select(File.ReadAllText).ToArray();

    public void Dispose()
    {
        Environment.SetEnvironmentVariable(WWW.ServerVariable, null);
        app.StopAsync().Wait();
        Directory.Delete(store, true);
    }
}
