// Stand-in for the Unity engine: colliders, Rigidbody, CharacterController, Physics queries and trigger messages (no simulation; rays hit active box colliders only).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only box colliders answer ray queries here, and other shapes report zero-size bounds at
    /// their position. Nothing moves under physics, and trigger messages come from comparing world
    /// bounds of collider pairs.
    /// </summary>
    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
    public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }
    public enum CollisionDetectionMode { Discrete = 0, Continuous = 1, ContinuousDynamic = 2 }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public class PhysicMaterial : Object
    {
        public float dynamicFriction { get; set; } = 0.6f;
        public float staticFriction { get; set; } = 0.6f;
        public float bounciness { get; set; }
    }

    public class Collider : Component
    {
        internal static readonly List<Collider> s_All = new List<Collider>();
        internal override void OnCreatedByEngine() { s_All.Add(this); }

        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public float contactOffset { get; set; } = 0.01f;
        public PhysicMaterial material { get; set; }
        public PhysicMaterial sharedMaterial { get; set; }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        internal bool Live { get { return enabled && gameObject != null && gameObject.activeInHierarchy; } }

        /// <summary>Distance along the ray to this collider, or false; only shapes the stand-in can test answer.</summary>
        internal virtual bool Intersect(Ray ray, float maxDistance, out float distance) { distance = 0; return false; }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            float d;
            if (!Live || !Intersect(ray, maxDistance, out d)) return false;
            hitInfo = new RaycastHit { m_Collider = this, point = ray.origin + ray.direction * d, distance = d };
            return true;
        }

        public Vector3 ClosestPoint(Vector3 position) { return bounds.ClosestPoint(position); }
        public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds { get { return Mesh.WorldBounds(new Bounds(center, size), transform); } }

        internal override bool Intersect(Ray ray, float maxDistance, out float distance)
        {
            // Ray against the box in the collider's local space.
            var t = transform;
            var o = t.InverseTransformPoint(ray.origin);
            var dir = t.InverseTransformDirection(ray.direction);
            var min = center - size * 0.5f;
            var max = center + size * 0.5f;
            // When the ray starts inside the box, tmin stays 0, so it hits at distance 0 at the
            // ray origin; Unity's Raycast does not detect a collider the ray starts inside.
            float tmin = 0f, tmax = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float oi = o[i], di = dir[i];
                if (Math.Abs(di) < 1e-8f) { if (oi < min[i] || oi > max[i]) { distance = 0; return false; } continue; }
                float a = (min[i] - oi) / di, b = (max[i] - oi) / di;
                if (a > b) { var x = a; a = b; b = x; }
                tmin = Math.Max(tmin, a); tmax = Math.Min(tmax, b);
                if (tmin > tmax) { distance = 0; return false; }
            }
            var hitWorld = t.TransformPoint(o + dir * tmin);
            distance = Vector3.Distance(ray.origin, hitWorld);
            return distance <= maxDistance;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool convex { get; set; }
    }

    public class CharacterController : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public Vector3 center { get; set; }
        public float slopeLimit { get; set; } = 45f;
        public float stepOffset { get; set; } = 0.3f;
        public float skinWidth { get; set; } = 0.08f;
        public bool detectCollisions { get; set; } = true;
        public bool isGrounded { get; private set; } = true;
        public Vector3 velocity { get; private set; }
        public CollisionFlags collisionFlags { get; private set; }

        /// <summary>
        /// Moves by the full motion with no collision and always returns None, and isGrounded stays
        /// true; Unity's controller slides along colliders and reports what it touched.
        /// </summary>
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
            return CollisionFlags.None;
        }

        public bool SimpleMove(Vector3 speed)
        {
            // No gravity is added and the result is always true, while Unity's SimpleMove applies
            // gravity and returns whether the controller is grounded.
            Move(speed * Time.deltaTime);
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public RigidbodyInterpolation interpolation { get; set; }
        public CollisionDetectionMode collisionDetectionMode { get; set; }
        public bool detectCollisions { get; set; } = true;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

        /// <summary>
        /// Moves the transform at once. Velocity, forces and torque are never integrated, and
        /// AddForce and AddTorque do nothing, unlike Unity, which applies them at the physics step.
        /// </summary>
        public void MovePosition(Vector3 position) { transform.position = position; }
        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
        public void AddForce(Vector3 force) { }
        public void AddForce(Vector3 force, ForceMode mode) { }
        public void AddTorque(Vector3 torque) { }
        public void Sleep() { }
        public void WakeUp() { }
        public bool IsSleeping() { return false; }
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;
        public Vector3 point { get; set; }
        /// <summary>
        /// These queries never set normal, so it stays zero, whereas Unity gives the surface normal
        /// at the hit.
        /// </summary>
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Vector2 textureCoord { get { return Vector2.zero; } }
        public int triangleIndex { get { return -1; } }
        public Collider collider { get { return m_Collider; } }
        public Transform transform { get { return m_Collider != null ? m_Collider.transform : null; } }
        public Rigidbody rigidbody { get { return m_Collider != null ? m_Collider.attachedRigidbody : null; } }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Vector3 relativeVelocity { get; internal set; }
    }

    /// <summary>Physics queries over the colliders the stand-in can test (boxes); nothing is simulated.</summary>
    public static class Physics
    {
        public const int IgnoreRaycastLayer = 4;
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool autoSimulation { get; set; } = true;

        static readonly List<RaycastHit> s_Hits = new List<RaycastHit>();

        static RaycastHit[] Cast(Ray ray, float maxDistance, int layerMask, QueryTriggerInteraction q)
        {
            s_Hits.Clear();
            foreach (var c in Object.FindObjectsOfType<Collider>())
            {
                if (c == null || ((1 << c.gameObject.layer) & layerMask) == 0) continue;
                if (c.isTrigger && (q == QueryTriggerInteraction.Ignore || (q == QueryTriggerInteraction.UseGlobal && !queriesHitTriggers))) continue;
                RaycastHit h;
                if (c.Raycast(ray, out h, maxDistance)) s_Hits.Add(h);
            }
            s_Hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return s_Hits.ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            var hits = Cast(ray, maxDistance, layerMask, queryTriggerInteraction);
            hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
            return hits.Length > 0;
        }

        public static bool Raycast(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            RaycastHit h;
            return Raycast(ray, out h, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            RaycastHit h;
            return Raycast(new Ray(origin, direction), out h, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Cast(ray, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Cast(new Ray(origin, direction), maxDistance, layerMask, queryTriggerInteraction);
        }

        public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            RaycastHit h;
            return Linecast(start, end, out h, layerMask, queryTriggerInteraction);
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            var d = end - start;
            return Raycast(new Ray(start, d), out hitInfo, d.magnitude, layerMask, queryTriggerInteraction);
        }

        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            // radius is ignored, so this is a thin ray, whereas Unity sweeps a sphere and can hit
            // colliders beside the ray.
            return Raycast(ray, out hitInfo, maxDistance, layerMask);
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
        {
            var r = new List<Collider>();
            foreach (var c in Object.FindObjectsOfType<Collider>())
                if (c != null && c.Live && ((1 << c.gameObject.layer) & layerMask) != 0 && (c.bounds.ClosestPoint(position) - position).sqrMagnitude <= radius * radius) r.Add(c);
            return r.ToArray();
        }

        // ---- trigger messages, sent at each fixed step ----
        static Dictionary<long, Collider[]> s_Touching = new Dictionary<long, Collider[]>();

        /// <summary>OnTriggerEnter/Stay/Exit to both objects of each pair whose bounds overlap, one of the two a
        /// trigger and one with a Rigidbody or a CharacterController; Exit once they part (not when one is gone).</summary>
        internal static void SendTriggerMessages()
        {
            Collider.s_All.RemoveAll(c => c.m_Destroyed);
            var live = Collider.s_All.FindAll(c => c.Live && !c.gameObject.m_IsTemplate);
            var now = new Dictionary<long, Collider[]>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    if ((!a.isTrigger && !b.isTrigger) || (!HasBody(a) && !HasBody(b)) || a.gameObject == b.gameObject) continue;
                    if (a.bounds.Intersects(b.bounds))
                        now[((long)a.GetInstanceID() << 32) | (uint)b.GetInstanceID()] = new[] { a, b };
                }
            var before = s_Touching;
            s_Touching = now;
            foreach (var p in now) SendPair(p.Value, before.ContainsKey(p.Key) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in before)
                if (!now.ContainsKey(p.Key) && p.Value[0].Live && p.Value[1].Live) SendPair(p.Value, "OnTriggerExit");
        }

        static bool HasBody(Collider c) { return c is CharacterController || c.attachedRigidbody != null; }

        static void SendPair(Collider[] p, string message)
        {
            p[0].gameObject.SendMessage(message, p[1], SendMessageOptions.DontRequireReceiver);
            if (p[1].Live) p[1].gameObject.SendMessage(message, p[0], SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>
        /// Layer and pair ignoring is not kept: GetIgnoreLayerCollision gives false even after
        /// IgnoreLayerCollision, and Simulate advances nothing.
        /// </summary>
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) { }
        public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return false; }
        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true) { }
        public static void Simulate(float step) { }
    }
}
