// Stand-in for the Unity 4 engine (UnityEngine), not the engine's code: the built-in components
// that the game's scripts use, written from their callers. Nothing is drawn and no sound is made;
// each keeps the state that the scripts set and read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Material : Object
    {
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
        Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        Dictionary<string, Matrix4x4> matrices = new Dictionary<string, Matrix4x4>();

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            offsets = new Dictionary<string, Vector2>(source.offsets);
            scales = new Dictionary<string, Vector2>(source.scales);
            vectors = new Dictionary<string, Vector4>(source.vectors);
            matrices = new Dictionary<string, Matrix4x4>(source.matrices);
        }

        public Color color { get; set; } = Color.white;
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => scales.TryGetValue("_MainTex", out var s) ? s : new Vector2(1, 1); set => scales["_MainTex"] = value; }
        public Vector2 GetTextureOffset(string property) => offsets.TryGetValue(property, out var o) ? o : new Vector2(0, 0);
        public void SetTextureOffset(string property, Vector2 offset) => offsets[property] = offset;
        public Vector4 GetVector(string property) => vectors.TryGetValue(property, out var v) ? v : default;
        public void SetVector(string property, Vector4 vector) => vectors[property] = vector;
        public Matrix4x4 GetMatrix(string property) => matrices.TryGetValue(property, out var m) ? m : default;
        public void SetMatrix(string property, Matrix4x4 matrix) => matrices[property] = matrix;
    }

    public class Renderer : Component
    {
        bool instanced;
        internal bool visible;

        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }

        /// <summary>This renderer's own material: the shared one is copied on first use.</summary>
        public Material material
        {
            get
            {
                if (!instanced)
                {
                    sharedMaterial = sharedMaterial == null ? new Material() : new Material(sharedMaterial);
                    instanced = true;
                }
                return sharedMaterial;
            }
            set { sharedMaterial = value; instanced = true; }
        }

        internal override void OnCloned() { instanced = false; visible = false; }
    }

    public sealed class AnimationState
    {
        internal bool playing;
        internal float time;
        public string name { get; internal set; }
        public float length { get; internal set; }
        public bool loop { get; internal set; }
        public float speed { get; set; } = 1f;
    }

    public sealed class Animation : Behaviour
    {
        List<AnimationState> states = new List<AnimationState>();

        /// <summary>Host: adds a clip by name; the first one added is the default clip.</summary>
        public void AddClip(string name, float length, bool loop = false) =>
            states.Add(new AnimationState { name = name, length = length, loop = loop });

        /// <summary>The clip's state, or null for a clip this animation does not have.</summary>
        public AnimationState this[string name] => states.FirstOrDefault(s => s.name == name);

        public bool isPlaying => states.Any(s => s.playing);
        public bool IsPlaying(string name) => this[name]?.playing ?? false;

        public bool Play() => states.Count > 0 && Play(states[0].name);

        /// <summary>Stops the other clips; a clip already playing goes on without rewinding.</summary>
        public bool Play(string name)
        {
            var state = this[name];
            if (state == null)
            {
                Debug.Log("The animation state " + name + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (var s in states) if (s != state) s.playing = false;
            if (!state.playing) state.time = 0;
            state.playing = true;
            return true;
        }

        public void CrossFade(string name) => Play(name);

        public void Stop()
        {
            foreach (var s in states) s.playing = false;
        }

        public void Rewind()
        {
            foreach (var s in states) s.time = 0;
        }

        /// <summary>A clip that does not loop stops after its length divided by its speed.</summary>
        internal void Advance(float dt)
        {
            foreach (var s in states.Where(s => s.playing))
            {
                s.time += dt * s.speed;
                if (!s.loop && s.time >= s.length) s.playing = false;
            }
        }

        internal override void OnCloned() =>
            states = states.Select(s => new AnimationState { name = s.name, length = s.length, loop = s.loop, speed = s.speed, playing = s.playing, time = s.time }).ToList();
    }

    public sealed class AudioSource : Behaviour
    {
        /// <summary>Host: how many times Play was called.</summary>
        public int timesPlayed { get; private set; }
        public bool isPlaying { get; private set; }
        public float pitch { get; set; } = 1f;
        public float volume { get; set; } = 1f;

        public void Play() { isPlaying = true; timesPlayed++; }
        public void Stop() => isPlaying = false;
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool enableEmission { get; set; } = true;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public sealed class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
    }

    public sealed class Light : Behaviour
    {
        public float range { get; set; } = 10f;
    }

    public sealed class GUIText : Behaviour
    {
        public string text { get; set; } = "";
    }

    public sealed class Skybox : Behaviour
    {
        public Material material { get; set; }
    }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        /// <summary>The first enabled camera on an object tagged MainCamera.</summary>
        public static Camera main => Engine.Live<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        /// <summary>The camera-space direction through a screen point, at depth 1.</summary>
        Vector3 ScreenDirection(Vector3 p)
        {
            float half = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            float aspect = Screen.width / (float)Screen.height;
            return new Vector3((2f * p.x / Screen.width - 1f) * half * aspect, (2f * p.y / Screen.height - 1f) * half, 1f);
        }

        /// <summary>Perspective projection: z is the distance in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + transform.rotation * (ScreenDirection(p) * p.z);

        public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, transform.rotation * ScreenDirection(p));
    }
}
