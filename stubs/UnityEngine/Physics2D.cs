// Stand-in for Unity's 2D physics (no physics engine): colliders as boxes and circles at their
// transform's position x scale with offset, ray and overlap queries filtered by layer mask, bodies
// moved by velocity and gravity and kept out of solid colliders, and trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public bool freezeRotation;
        internal bool sleeping;
        public bool isKinematic;
        public void AddForce(Vector2 force)
        {
            sleeping = false;
            velocity += force * Time.fixedDeltaTime;
        }
        public void Sleep() { sleeping = true; velocity = Vector2.zero; }
        public void WakeUp() { sleeping = false; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parentTransform)
                    foreach (Component c in t.go.components) if (c is Rigidbody2D r && !r.destroyed) return r;
                return null;
            }
        }
        internal Vector2 Center { get { Vector3 s = transform.lossyScale; return (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y); } }
        internal virtual void Box(out Vector2 min, out Vector2 max) { min = max = Center; }
        internal virtual bool IsCircle { get { return false; } }
        internal virtual float Radius { get { return 0f; } }
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override void Box(out Vector2 min, out Vector2 max)
        {
            Vector3 s = transform.lossyScale;
            Vector2 half = new Vector2(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y)) / 2f;
            float z = transform.eulerAngles.z;
            if (Math.Abs(Math.Sin(z * Mathf.Deg2Rad)) > 0.7f) half = new Vector2(half.y, half.x);
            min = Center - half; max = Center + half;
        }
    }
    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override bool IsCircle { get { return true; } }
        internal override float Radius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }
        internal override void Box(out Vector2 min, out Vector2 max)
        {
            Vector2 r = new Vector2(Radius, Radius);
            min = Center - r; max = Center + r;
        }
    }

    public struct RaycastHit2D
    {
        internal Collider2D hitCollider;
        public Vector2 point;
        public float distance;
        public Collider2D collider { get { return hitCollider; } }
        public Transform transform
        {
            get
            {
                if (hitCollider == null) return null;
                Rigidbody2D r = hitCollider.attachedRigidbody;
                return r != null ? r.transform : hitCollider.transform;
            }
        }
        public static implicit operator bool(RaycastHit2D hit) { return hit.hitCollider != null; }
    }

    public static class Physics2D
    {
        public const int DefaultRaycastLayers = -5;
        public static Vector2 gravity = new Vector2(0f, -9.81f);
        static readonly bool[,] ignoredLayers = new bool[32, 32];
        static readonly HashSet<Tuple<Collider2D, Collider2D>> ignoredPairs = new HashSet<Tuple<Collider2D, Collider2D>>();
        static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
        {
            if (layer1 < 0 || layer2 < 0 || layer1 > 31 || layer2 > 31) return;
            ignoredLayers[layer1, layer2] = ignoredLayers[layer2, layer1] = ignore;
        }
        public static void IgnoreCollision(Collider2D a, Collider2D b)
        {
            ignoredPairs.Add(Tuple.Create(a, b)); ignoredPairs.Add(Tuple.Create(b, a));
        }

        static IEnumerable<Collider2D> Colliders()
        {
            foreach (GameObject g in Engine.SceneObjects())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.components)
                    if (c is Collider2D col && !col.destroyed && col.enabledFlag) yield return col;
            }
        }
        static bool InMask(Collider2D c, int mask) { return (mask & (1 << c.gameObject.layer)) != 0; }

        internal static bool Contains(Collider2D c, Vector2 p)
        {
            if (c.IsCircle) return (p - c.Center).sqrMagnitude <= c.Radius * c.Radius;
            Vector2 min, max; c.Box(out min, out max);
            return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
        }

        internal static bool Overlaps(Collider2D a, Collider2D b)
        {
            if (a.IsCircle && b.IsCircle)
            {
                float r = a.Radius + b.Radius;
                return (a.Center - b.Center).sqrMagnitude <= r * r;
            }
            if (a.IsCircle || b.IsCircle)
            {
                Collider2D circle = a.IsCircle ? a : b, box = a.IsCircle ? b : a;
                return CircleBox(circle.Center, circle.Radius, box);
            }
            Vector2 amin, amax, bmin, bmax; a.Box(out amin, out amax); b.Box(out bmin, out bmax);
            return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y;
        }
        static bool CircleBox(Vector2 center, float radius, Collider2D box)
        {
            Vector2 min, max; box.Box(out min, out max);
            Vector2 closest = new Vector2(Mathf.Clamp(center.x, min.x, max.x), Mathf.Clamp(center.y, min.y, max.y));
            return (closest - center).sqrMagnitude <= radius * radius;
        }

        // ---- queries ----
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D[] hits = RaycastAll(origin, direction, distance, layerMask);
            return hits.Length > 0 ? hits[0] : new RaycastHit2D();
        }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) { return RaycastAll(origin, direction, float.PositiveInfinity, DefaultRaycastLayers); }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            Vector2 d = direction.normalized;
            var hits = new List<RaycastHit2D>();
            foreach (Collider2D c in Colliders())
            {
                if (!InMask(c, layerMask)) continue;
                float t;
                if (!Ray(c, origin, d, out t) || t > distance) continue;
                hits.Add(new RaycastHit2D { hitCollider = c, point = origin + d * t, distance = t });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }

        static bool Ray(Collider2D c, Vector2 o, Vector2 d, out float t)
        {
            t = 0f;
            if (Contains(c, o)) return true;
            if (c.IsCircle)
            {
                Vector2 m = o - c.Center;
                float b = Vector2.Dot(m, d), cc = m.sqrMagnitude - c.Radius * c.Radius;
                float disc = b * b - cc;
                if (cc > 0f && b > 0f || disc < 0f) return false;
                t = -b - (float)Math.Sqrt(disc);
                return t >= 0f;
            }
            Vector2 min, max; c.Box(out min, out max);
            float tmin = 0f, tmax = float.PositiveInfinity;
            for (int i = 0; i < 2; i++)
            {
                float oi = o[i], di = d[i], lo = min[i], hi = max[i];
                if (Math.Abs(di) < 1e-8f) { if (oi < lo || oi > hi) return false; continue; }
                float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                tmin = Math.Max(tmin, t1);
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            t = tmin;
            return true;
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
        {
            return Colliders().Where(c => InMask(c, layerMask) && (c.IsCircle
                ? (c.Center - point).sqrMagnitude <= (c.Radius + radius) * (c.Radius + radius)
                : CircleBox(point, radius, c))).ToArray();
        }
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle) { return OverlapBoxAll(point, size, angle, DefaultRaycastLayers); }
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle, int layerMask)
        {
            Vector2 half = new Vector2(Math.Abs(size.x), Math.Abs(size.y)) / 2f, amin = point - half, amax = point + half;
            return Colliders().Where(c =>
            {
                if (!InMask(c, layerMask)) return false;
                if (c.IsCircle)
                {
                    Vector2 cl = new Vector2(Mathf.Clamp(c.Center.x, amin.x, amax.x), Mathf.Clamp(c.Center.y, amin.y, amax.y));
                    return (cl - c.Center).sqrMagnitude <= c.Radius * c.Radius;
                }
                Vector2 bmin, bmax; c.Box(out bmin, out bmax);
                return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y;
            }).ToArray();
        }

        // ---- the fixed step ----
        static bool Ignored(Collider2D a, Collider2D b)
        {
            return ignoredLayers[a.gameObject.layer & 31, b.gameObject.layer & 31] || ignoredPairs.Contains(Tuple.Create(a, b));
        }

        internal static void Step(float dt)
        {
            var bodies = Engine.SceneObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Rigidbody2D>()).Where(r => !r.destroyed).ToList();
            foreach (Rigidbody2D r in bodies)
            {
                if (r.sleeping) continue;
                if (!r.isKinematic) r.velocity += gravity * r.gravityScale * dt;
                if (r.velocity.sqrMagnitude > 0f) r.transform.position += (Vector3)(r.velocity * dt);
            }

            List<Collider2D> all = Colliders().ToList();
            var now = new HashSet<Tuple<Collider2D, Collider2D>>();
            var events = new List<Action>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra == null && rb == null || ra == rb || Ignored(a, b) || !Overlaps(a, b)) continue;
                    if (!a.isTrigger && !b.isTrigger) { Separate(a, ra, b, rb); continue; }
                    var key = Tuple.Create(a, b);
                    now.Add(key);
                    string stage = touching.Contains(key) ? "Stay" : "Enter";
                    events.Add(() => Notify(a, b, stage));
                }
            foreach (var key in touching)
                if (!now.Contains(key) && !key.Item1.destroyed && !key.Item2.destroyed)
                {
                    var k = key;
                    events.Add(() => Notify(k.Item1, k.Item2, "Exit"));
                }
            touching = now;
            foreach (Action e in events) e();
        }

        static void Notify(Collider2D a, Collider2D b, string stage)
        {
            Deliver(a, "OnTrigger" + stage + "2D", b);
            Deliver(b, "OnTrigger" + stage + "2D", a);
        }

        // to the collider's object, and to its body's object where that is another
        static void Deliver(Collider2D self, string message, object arg)
        {
            if (self.destroyed || !self.gameObject.activeInHierarchy) return;
            Messages.Send(self.gameObject, message, arg, true, false);
            Rigidbody2D r = self.attachedRigidbody;
            if (r != null && r.gameObject != self.gameObject)
                Messages.Send(r.gameObject, message, arg, true, false);
        }

        // a dynamic body is pushed out of a solid collider along the shallower axis
        static void Separate(Collider2D a, Rigidbody2D ra, Collider2D b, Rigidbody2D rb)
        {
            bool aMoves = ra != null && !ra.isKinematic, bMoves = rb != null && !rb.isKinematic;
            if (!aMoves && !bMoves) return;
            Collider2D mover = aMoves ? a : b, other = aMoves ? b : a;
            Rigidbody2D body = aMoves ? ra : rb;
            Vector2 mmin, mmax, omin, omax; mover.Box(out mmin, out mmax); other.Box(out omin, out omax);
            float pushUp = omax.y - mmin.y, pushDown = mmax.y - omin.y, pushRight = omax.x - mmin.x, pushLeft = mmax.x - omin.x;
            float dy = pushUp < pushDown ? pushUp : -pushDown, dx = pushRight < pushLeft ? pushRight : -pushLeft;
            if (Math.Abs(dy) <= Math.Abs(dx))
            {
                body.transform.position += new Vector3(0f, dy, 0f);
                if (dy > 0f && body.velocity.y < 0f || dy < 0f && body.velocity.y > 0f) body.velocity = new Vector2(body.velocity.x, 0f);
            }
            else
            {
                body.transform.position += new Vector3(dx, 0f, 0f);
                if (dx > 0f && body.velocity.x < 0f || dx < 0f && body.velocity.x > 0f) body.velocity = new Vector2(0f, body.velocity.y);
            }
        }
    }
}
