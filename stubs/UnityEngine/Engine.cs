// Stand-in for the Unity 4 engine (UnityEngine), not the engine's code: the host that runs the
// game's scripts. The example and the tests build a scene in code, set the scripts' fields as an
// Inspector would, give input, and step frames here. Each frame: Awake and Main of new components,
// Start, FixedUpdate, the physics step, Update, due invokes and coroutines, animation,
// LateUpdate, OnGUI, then the destroys and the level unload that the frame asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame is a fixed 0.02 s and runs FixedUpdate exactly once, unlike Unity, whose
        /// frame time varies and which may run FixedUpdate zero or more times in a frame.
        /// </summary>
        public const float DeltaTime = 0.02f;
        const double Eps = 1e-6;

        sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;
        }

        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static bool unload;

        /// <summary>Every Application.LoadLevel call, in order.</summary>
        public static readonly List<string> Loads = new List<string>();
        /// <summary>Every Application.OpenURL call, in order.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();
        /// <summary>What print and Debug.Log wrote.</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>Exceptions that scripts threw; as the engine does, the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static int frameCount { get; private set; }
        internal static double time => frameCount / 50.0;

        /// <summary>Empties the scene and puts time, input, prefs and the records back to their start.</summary>
        public static void Reset()
        {
            foreach (var go in scene) go.destroyed = true;
            scene.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear();
            Loads.Clear(); OpenedUrls.Clear(); Log.Clear(); Errors.Clear();
            unload = false;
            frameCount = 0;
            Physics.Reset();
            Input.Reset();
            PlayerPrefs.Reset();
            Screen.Reset();
            Application.Reset();
            GUI.click = null;
            Random.seed = 0;
        }

        internal static void Register(GameObject go)
        {
            go.inScene = true;
            scene.Add(go);
        }

        /// <summary>Keeps an object and its children out of the running scene until it is instantiated.</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (var g in Hierarchy(go))
            {
                g.inScene = false;
                scene.Remove(g);
            }
            return go;
        }

        /// <summary>A GUI click at x, y (origin at the top left), answered in the next OnGUI pass.</summary>
        public static void Click(float x, float y) => GUI.click = new Vector2(x, y);

        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++) Frame();
        }

        /// <summary>Runs frames for that many seconds of game time.</summary>
        public static void Seconds(float s) => Frames((int)Math.Round(s / DeltaTime));

        /// <summary>Runs frames until the condition holds; false if it never did within max frames.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 5000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                Frame();
            }
            return condition();
        }

        public static void Frame()
        {
            // A component that was not created by Instantiate gets Awake and Main at the start of
            // the next frame, unlike Unity, which calls Awake while AddComponent is still running.
            foreach (var c in Live<MonoBehaviour>()) if (!c.awoken) Awaken(c);
            foreach (var c in Live<MonoBehaviour>())
                if (c.awoken && !c.started && c.enabled)
                {
                    c.started = true;
                    Send(c, "Start");
                }
            Broadcast("FixedUpdate");
            Physics.Step(DeltaTime);
            Broadcast("Update");
            RunInvokes();
            RunCoroutines();
            foreach (var a in Live<Animation>()) a.Advance(DeltaTime);
            foreach (var r in Live<Renderer>())
            {
                // An enabled renderer counts as visible with no camera or view check, unlike
                // Unity, which sends OnBecameVisible only once some camera actually sees it.
                if (r.enabled && !r.visible) foreach (var mb in Scripts(r.gameObject)) Send(mb, "OnBecameVisible");
                r.visible = r.enabled;
            }
            Broadcast("LateUpdate");
            Broadcast("OnGUI");
            GUI.click = null;
            Input.EndFrame();
            EndFrame();
            frameCount++;
        }

        static void EndFrame()
        {
            foreach (var d in destroys.ToArray())
                if (d.due <= time + Eps)
                {
                    destroys.Remove(d);
                    DestroyNow(d.obj);
                }
            if (unload)
            {
                unload = false;
                // A level load only destroys the whole scene at the end of the frame and keeps the
                // name in Loads; nothing of the named level is built, unlike Unity, which loads
                // that scene.
                foreach (var go in scene.ToArray()) DestroyNow(go);
                destroys.Clear();
            }
        }

        internal static void LoadLevel(string name)
        {
            Loads.Add(name);
            unload = true;
        }

        static void Awaken(MonoBehaviour c)
        {
            c.awoken = true;
            Send(c, "Awake");
            Send(c, "Main");
        }

        static void Broadcast(string message)
        {
            foreach (var c in Live<MonoBehaviour>())
                if (c.started && c.enabled && !c.IsDead) Send(c, message);
        }

        internal static IEnumerable<T> Live<T>() where T : Component
        {
            var list = new List<T>();
            foreach (var go in scene.ToArray())
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is T t && !c.destroyed) list.Add(t);
            return list;
        }

        internal static IEnumerable<MonoBehaviour> Scripts(GameObject go) =>
            go.components.OfType<MonoBehaviour>().Where(c => !c.destroyed).ToArray();

        internal static GameObject Find(Func<GameObject, bool> match) =>
            scene.FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && match(g));

        internal static IEnumerable<GameObject> Hierarchy(GameObject root)
        {
            yield return root;
            foreach (var child in root.transform.children.ToArray())
                foreach (var g in Hierarchy(child.gameObject)) yield return g;
        }

        static MethodInfo[] Methods(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var found))
            {
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition())));
                methods[(type, name)] = found = list.ToArray();
            }
            return found;
        }

        /// <summary>
        /// Calls a message by name, public or not, with the argument when the method takes one; a
        /// method that returns IEnumerator runs as a coroutine. False when the script has no such method.
        /// </summary>
        internal static bool Send(MonoBehaviour target, string name, object arg = null)
        {
            var method = Methods(target.GetType(), name).FirstOrDefault(m =>
                m.GetParameters().Length == 0 || (arg != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)));
            if (method == null) return false;
            try
            {
                object result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine) StartCoroutine(target, routine);
            }
            catch (TargetInvocationException e)
            {
                Fail(e.InnerException);
            }
            return true;
        }

        static void Fail(Exception e)
        {
            Errors.Add(e);
            Log.Add("Exception: " + e);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate) =>
            invokes.Add(new Invocation { owner = owner, method = method, due = time + delay, rate = rate });

        internal static void CancelInvokes(MonoBehaviour owner) => invokes.RemoveAll(i => i.owner == owner);

        static void RunInvokes()
        {
            foreach (var inv in invokes.ToArray())
            {
                if (inv.owner == null) { invokes.Remove(inv); continue; }
                if (inv.due > time + Eps || !invokes.Contains(inv)) continue;
                if (inv.rate > 0) inv.due += inv.rate; else invokes.Remove(inv);
                if (!Send(inv.owner, inv.method)) Debug.Log("Trying to Invoke method: " + inv.method + " couldn't be called.");
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        /// <summary>Runs the routine to its next yield and notes what it waits for.</summary>
        static void Advance(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext())
                {
                    co.done = true;
                    coroutines.Remove(co);
                    return;
                }
            }
            catch (Exception e)
            {
                co.done = true;
                coroutines.Remove(co);
                Fail(e);
                return;
            }
            co.waitFor = co.routine.Current;
            co.resumeFrame = frameCount + 1;
            co.resumeTime = co.waitFor is WaitForSeconds w ? time + w.seconds : 0;
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                // A coroutine whose object is inactive waits here and resumes once the object is
                // active again, unlike Unity, which stops the coroutines of a deactivated object.
                if (co.owner == null || !co.owner.gameObject.activeInHierarchy)
                {
                    if (co.owner == null) { co.done = true; coroutines.Remove(co); }
                    continue;
                }
                if (co.done || frameCount < co.resumeFrame || time + Eps < co.resumeTime) continue;
                if (co.waitFor is Coroutine other && !other.done) continue;
                // A request is given up to its timeout to finish, so the frame it resumes in does not
                // depend on the network's speed.
                if (co.waitFor is WWW www) www.Wait();
                Advance(co);
            }
        }

        internal static void Destroy(Object obj, float t)
        {
            if (!ReferenceEquals(obj, null)) destroys.Add((obj, time + t));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var g in Hierarchy(go).ToArray())
                {
                    g.destroyed = true;
                    scene.Remove(g);
                    foreach (var c in g.components) c.destroyed = true;
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else
            {
                obj.destroyed = true;
                if (obj is Component c) c.gameObject.components.Remove(c);
            }
            coroutines.RemoveAll(co => co.owner == null);
            invokes.RemoveAll(i => i.owner == null);
        }

        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original is Component comp ? comp.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            var copy = Copy(source, map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in map.Values.OfType<Component>()) Repoint(c, map);
            foreach (var g in Hierarchy(copy))
                if (g.activeInHierarchy)
                    foreach (var mb in Scripts(g)) Awaken(mb);
            return original is Component ? map[original] : copy;
        }

        /// <summary>Copies the object with its children and components, noting each copy in the map.</summary>
        static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                var cc = (Component)c.ShallowCopy();
                if (cc is MonoBehaviour mb) mb.awoken = mb.started = false;
                copy.Attach(cc);
                cc.OnCloned();
                map[c] = cc;
            }
            foreach (var child in source.transform.children)
            {
                var childCopy = Copy(child.gameObject, map);
                childCopy.transform.parent = copy.transform;
                childCopy.transform.localPosition = child.localPosition;
                childCopy.transform.localRotation = child.localRotation;
                childCopy.transform.localScale = child.localScale;
            }
            return copy;
        }

        /// <summary>Points a copy's references into the original hierarchy at the matching copies.</summary>
        static void Repoint(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                    else if (v is Object[] arr && arr.Any(e => !ReferenceEquals(e, null) && map.ContainsKey(e)))
                    {
                        var copy = (Object[])arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (!ReferenceEquals(copy[i], null) && map.TryGetValue(copy[i], out var m)) copy[i] = m;
                        f.SetValue(c, copy);
                    }
                }
        }
    }
}
