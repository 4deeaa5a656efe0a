// Stand-in for the Unity 4 engine (UnityEngine), not the engine's code: the object model
// (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform) that the game's scripts use,
// written from their callers. The player loop that calls the scripts is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        internal virtual bool IsDead => destroyed;

        static bool Dead(Object o) => ReferenceEquals(o, null) || o.IsDead;

        /// <summary>A destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool an = Dead(a), bn = Dead(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.Destroy(obj, 0);

        /// <summary>Takes effect at the end of the frame after t seconds.</summary>
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

        /// <summary>Clones a GameObject, or a Component's GameObject returning the copy's component.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Engine.Instantiate(original, position, rotation);

        internal Object ShallowCopy() => (Object)MemberwiseClone();

        public override string ToString() => name + " (" + GetType().Name + ")";
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene, activeSelf = true;
        string objectTag = "Untagged";

        public GameObject() : this("New Game Object") { }

        /// <summary>A new object is part of the running scene; Engine.Prefab takes it out.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Register(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is stored as the tag here; Unity throws when the tag is not one defined in
        /// the project's tag list.
        /// </summary>
        public string tag { get => objectTag; set => objectTag = value; }
        /// <summary>
        /// Any int is kept as the layer here; Unity only accepts layers 0 to 31 and reports an
        /// error otherwise.
        /// </summary>
        public int layer { get; set; }
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
        }

        /// <summary>Adds a component; its Awake and Main run when the next frame starts.</summary>
        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T));
            Attach(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Light light => GetComponent<Light>();
        public GUIText guiText => GetComponent<GUIText>();
        public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

        /// <summary>
        /// A plain string comparison here, so an undefined tag just gives false; Unity reports an
        /// error for a tag that is not defined.
        /// </summary>
        public bool CompareTag(string t) => tag == t;

        /// <summary>The first active object in the scene with the tag, or null.</summary>
        public static GameObject FindWithTag(string tag) => Engine.Find(g => g.tag == tag);

        /// <summary>
        /// The whole string is matched against object names, so a path with slashes finds nothing
        /// here; Unity reads a name containing '/' as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.Find(g => g.name == name);

        public void SetActiveRecursively(bool state)
        {
            activeSelf = state;
            foreach (var child in transform.children) child.gameObject.SetActiveRecursively(state);
        }

        /// <summary>Calls the method on every script of this object and its children.</summary>
        public void BroadcastMessage(string methodName)
        {
            bool received = false;
            foreach (var go in Engine.Hierarchy(this))
                if (go.activeInHierarchy)
                    foreach (var c in go.components.ToArray())
                        if (c is MonoBehaviour mb && Engine.Send(mb, methodName)) received = true;
            if (!received) Debug.Log("BroadcastMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }
        internal override bool IsDead => destroyed || go == null || go.destroyed;

        public T GetComponent<T>() where T : Component => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public bool CompareTag(string t) => go.CompareTag(t);

        public Renderer renderer => go.renderer;
        public Collider collider => go.collider;
        public Rigidbody rigidbody => go.rigidbody;
        public AudioSource audio => go.audio;
        public Animation animation => go.animation;
        public Light light => go.light;
        public GUIText guiText => go.guiText;
        public ParticleEmitter particleEmitter => go.particleEmitter;

        /// <summary>Copies what a shallow copy would share with the original.</summary>
        internal virtual void OnCloned() { }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvokes(this);

        /// <summary>Runs the routine at once up to its first yield.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
    }

    public sealed class Transform : Component
    {
        Vector3 localPos, localScl = Vector3.one;
        Quaternion localRot = Quaternion.identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Vector3 localScale { get => localScl; set => localScl = value; }
        public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }

        /// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 pos = position, scale = lossyScale;
                Quaternion rot = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = pos;
                rotation = rot;
                Vector3 ps = value == null ? Vector3.one : value.lossyScale;
                localScl = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public Vector3 position
        {
            get => parentTransform == null ? localPos : parentTransform.TransformPoint(localPos);
            set => localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRot : parentTransform.rotation * localRot;
            set => localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => parentTransform == null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl);
        public Vector3 forward => rotation * Vector3.forward;

        internal Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPos + localRot * Vector3.Scale(localScl, p);
            return parentTransform == null ? local : parentTransform.TransformPoint(local);
        }

        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(localRot) * (inParent - localPos);
            return new Vector3(Div(v.x, localScl.x), Div(v.y, localScl.y), Div(v.z, localScl.z));
        }

        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;

        /// <summary>Rotates by Euler angles about the object's own axes.</summary>
        public void Rotate(float x, float y, float z) => localRot = localRot * Quaternion.Euler(x, y, z);

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, Vector3.up);
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A running routine; yielding it waits until it ends.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitFor;
        internal int resumeFrame;
        internal double resumeTime;
        internal bool done;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        /// <summary>
        /// The menu name is dropped; in Unity it only labels the editor's Add Component menu.
        /// </summary>
        public AddComponentMenu(string menuName) { }
    }
}
