// Stand-in for the Unity 4 engine (UnityEngine), not the engine's code and no physics engine:
// colliders are boxes of their object's world scale around its position (rotation ignored),
// rigidbodies integrate force, gravity and drag each fixed step, overlaps send the trigger and
// collision messages, rays hit the nearest box, and a nav agent walks straight to its destination.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Two of Unity's four modes; Acceleration and Impulse are missing.
    /// </summary>
    public enum ForceMode { Force, VelocityChange }

    /// <summary>
    /// Empty here; Unity's LayerMask carries a 32-bit layer mask value, and no raycast here takes
    /// one.
    /// </summary>
    public struct LayerMask { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        internal Vector3 Center => transform.position;

        internal Vector3 Half
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
            }
        }

        internal bool Contains(Vector3 p)
        {
            Vector3 c = Center, h = Half;
            return Math.Abs(p.x - c.x) < h.x && Math.Abs(p.y - c.y) < h.y && Math.Abs(p.z - c.z) < h.z;
        }
    }

    public struct ContactPoint
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public ContactPoint[] contacts { get; internal set; }
    }

    public struct RaycastHit
    {
        public float distance { get; internal set; }
        public Vector3 point { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public sealed class Rigidbody : Component
    {
        Vector3 force, velocityChange, torque, spin;

        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;

        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.VelocityChange) velocityChange += f; else force += f;
        }

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
        public void AddRelativeForce(Vector3 f, ForceMode mode = ForceMode.Force) => AddForce(transform.TransformDirection(f), mode);
        public void AddRelativeForce(float x, float y, float z) => AddRelativeForce(new Vector3(x, y, z));
        public void AddTorque(float x, float y, float z) => torque += new Vector3(x, y, z);

        internal void Integrate(float dt)
        {
            if (!isKinematic)
            {
                velocity += force / mass * dt + velocityChange;
                if (useGravity) velocity += Physics.gravity * dt;
                velocity *= Mathf.Clamp01(1f - drag * dt);
                transform.position += velocity * dt;
                spin += torque / mass * dt;
                // Angular drag is fixed at 0.05, Unity's default, with no property to change it as
                // Unity's angularDrag allows.
                spin *= Mathf.Clamp01(1f - 0.05f * dt);
                Vector3 turn = spin * (dt * 180f / (float)Math.PI);
                if (turn != Vector3.zero) transform.rotation = Quaternion.Euler(turn) * transform.rotation;
            }
            force = velocityChange = torque = Vector3.zero;
        }
    }

    public sealed class NavMeshAgent : Behaviour
    {
        Vector3? target;

        public float speed { get; set; } = 3.5f;
        public Vector3 destination { get => target ?? transform.position; set => target = value; }

        /// <summary>Walks straight toward the destination at speed.</summary>
        internal void Move(float dt)
        {
            if (target == null) return;
            Vector3 d = target.Value - transform.position;
            float step = speed * dt;
            transform.position = d.magnitude <= step ? target.Value : transform.position + d.normalized * step;
        }
    }

    public static class Physics
    {
        /// <summary>
        /// Read-only and fixed here; Unity's Physics.gravity has the same default but can be set.
        /// </summary>
        internal static Vector3 gravity => new Vector3(0, -9.81f, 0);

        static HashSet<(Collider, Collider)> triggers = new HashSet<(Collider, Collider)>(), touches = new HashSet<(Collider, Collider)>();

        internal static void Reset()
        {
            triggers.Clear();
            touches.Clear();
        }

        static Collider[] Colliders() => Engine.Live<Collider>().Where(c => c.enabled).ToArray();

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.Center - b.Center, h = a.Half + b.Half;
            return Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z;
        }

        static void Send(Collider to, string message, object arg)
        {
            foreach (var mb in Engine.Scripts(to.gameObject)) Engine.Send(mb, message, arg);
        }

        static bool Moving(Collider c)
        {
            var rb = c.gameObject.rigidbody;
            return rb != null && !rb.isKinematic;
        }

        /// <summary>The contact as seen from a: the middle of the overlap, the normal pointing from b to a.</summary>
        static Collision Contact(Collider a, Collider b)
        {
            Vector3 ca = a.Center, cb = b.Center, ha = a.Half, hb = b.Half, d = ca - cb, pen = ha + hb;
            pen = new Vector3(pen.x - Math.Abs(d.x), pen.y - Math.Abs(d.y), pen.z - Math.Abs(d.z));
            Vector3 n = pen.x <= pen.y && pen.x <= pen.z ? new Vector3(Math.Sign(d.x), 0, 0)
                : pen.y <= pen.z ? new Vector3(0, Math.Sign(d.y), 0) : new Vector3(0, 0, Math.Sign(d.z));
            Vector3 lo = new Vector3(Math.Max(ca.x - ha.x, cb.x - hb.x), Math.Max(ca.y - ha.y, cb.y - hb.y), Math.Max(ca.z - ha.z, cb.z - hb.z));
            Vector3 hi = new Vector3(Math.Min(ca.x + ha.x, cb.x + hb.x), Math.Min(ca.y + ha.y, cb.y + hb.y), Math.Min(ca.z + ha.z, cb.z + hb.z));
            return new Collision { collider = b, contacts = new[] { new ContactPoint { point = (lo + hi) * 0.5f, normal = n } } };
        }

        /// <summary>One fixed step: bodies and agents move, then overlapping pairs get their messages.</summary>
        internal static void Step(float dt)
        {
            foreach (var rb in Engine.Live<Rigidbody>()) rb.Integrate(dt);
            foreach (var agent in Engine.Live<NavMeshAgent>()) if (agent.enabled) agent.Move(dt);
            var all = Colliders();
            var nowTriggers = new HashSet<(Collider, Collider)>();
            var nowTouches = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
                    // A trigger pair gets messages here even when neither object has a rigidbody;
                    // Unity sends trigger messages only when at least one of them has one.
                    if (a.isTrigger || b.isTrigger)
                    {
                        nowTriggers.Add((a, b));
                        string message = triggers.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                        Send(a, message, b);
                        Send(b, message, a);
                    }
                    else if (Moving(a) || Moving(b))
                    {
                        nowTouches.Add((a, b));
                        // Only OnCollisionEnter is ever sent here; Unity also sends
                        // OnCollisionStay while the colliders touch and OnCollisionExit when
                        // contact ends.
                        if (touches.Contains((a, b))) continue;
                        Send(a, "OnCollisionEnter", Contact(a, b));
                        Send(b, "OnCollisionEnter", Contact(b, a));
                    }
                }
            foreach (var (a, b) in triggers)
                if (!nowTriggers.Contains((a, b)) && a && b && a.enabled && b.enabled)
                {
                    Send(a, "OnTriggerExit", b);
                    Send(b, "OnTriggerExit", a);
                }
            triggers = nowTriggers;
            touches = nowTouches;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) =>
            Raycast(origin, direction, out hit, float.PositiveInfinity);

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) =>
            Raycast(ray.origin, ray.direction, out hit, maxDistance);

        /// <summary>The nearest enabled box along the ray; a box that holds the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero) return false;
            float best = maxDistance;
            bool found = false;
            foreach (var c in Colliders())
            {
                if (c.Contains(origin)) continue;
                Vector3 lo = c.Center - c.Half, hi = c.Center + c.Half;
                float tMin = 0, tMax = float.PositiveInfinity;
                bool miss = false;
                for (int axis = 0; axis < 3 && !miss; axis++)
                {
                    float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
                    float d = axis == 0 ? dir.x : axis == 1 ? dir.y : dir.z;
                    float l = axis == 0 ? lo.x : axis == 1 ? lo.y : lo.z;
                    float h = axis == 0 ? hi.x : axis == 1 ? hi.y : hi.z;
                    if (Math.Abs(d) < 1e-9f) { miss = o < l || o > h; continue; }
                    float t1 = (l - o) / d, t2 = (h - o) / d;
                    if (t1 > t2) (t1, t2) = (t2, t1);
                    tMin = Math.Max(tMin, t1);
                    tMax = Math.Min(tMax, t2);
                    miss = tMin > tMax;
                }
                if (miss || tMin > best) continue;
                best = tMin;
                found = true;
                hit = new RaycastHit { distance = tMin, point = origin + dir * tMin, collider = c };
            }
            return found;
        }
    }
}
