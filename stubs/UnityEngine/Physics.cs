// Stand-in for Unity's physics queries (Unity is not here): Physics.Raycast against colliders in world space, trigger enter/exit by world-bounds overlap, plain Collision types.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct RaycastHit
    {
        internal Collider m_Collider;
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Vector2 textureCoord { get; internal set; }
        public Collider collider => m_Collider;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        // Nearest hit among enabled colliders on the mask's layers (triggers too; back faces are not hit).
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            bool any = false;
            hitInfo = default;
            foreach (var c in ActiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                if (c.Intersect(ray, maxDistance, out var h) && (!any || h.distance < hitInfo.distance)) { hitInfo = h; any = true; }
            }
            return any;
        }

        internal static List<Collider> ActiveColliders() =>
            Scene.objects.Where(g => !g.m_Destroyed && g.activeInHierarchy).SelectMany(g => g.m_Components.OfType<Collider>()).Where(c => c.enabled && !c.m_Destroyed).ToList();

        static HashSet<(Collider, Collider)> s_Pairs = new HashSet<(Collider, Collider)>();
        internal static void ResetState() => s_Pairs.Clear();

        // Trigger colliders whose world bounds start or stop overlapping another collider's get OnTriggerEnter/OnTriggerExit (both sides).
        internal static void UpdateTriggers()
        {
            var cols = ActiveColliders();
            var bounds = cols.Select(c => c.bounds).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    // Any pair with a trigger side counts here, with or without a Rigidbody,
                    // unlike Unity, which sends trigger messages only when at least one of the two
                    // objects has a Rigidbody.
                    if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject || !bounds[i].Intersects(bounds[j])) continue;
                    now.Add(a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a));
                }
            var old = s_Pairs;
            s_Pairs = now;
            foreach (var p in now)
                if (!old.Contains(p)) Notify(p, "OnTriggerEnter");
            foreach (var p in old)
                if (!now.Contains(p) && Alive(p.Item1) && Alive(p.Item2)) Notify(p, "OnTriggerExit");
        }
        static bool Alive(Collider c) => c != null && c.enabled && c.gameObject.activeInHierarchy;
        static void Notify((Collider, Collider) p, string msg)
        {
            if (p.Item1 != null && p.Item2 != null) Scene.Send(p.Item1.gameObject, msg, new object[] { p.Item2 });
            if (p.Item1 != null && p.Item2 != null) Scene.Send(p.Item2.gameObject, msg, new object[] { p.Item1 });
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
        /// <summary>
        /// The base result is no hit, and BoxCollider does not override it, so Raycast never
        /// reports a box collider, unlike Unity, where rays hit box colliders.
        /// </summary>
        internal virtual bool Intersect(Ray ray, float maxDistance, out RaycastHit hit) { hit = default; return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds => Bounds.Transform(new Bounds(center, size), transform.localToWorldMatrix);
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public override Bounds bounds => sharedMesh != null ? Bounds.Transform(sharedMesh.bounds, transform.localToWorldMatrix) : base.bounds;
        // Nearest front-facing triangle (Möller-Trumbore) of the mesh placed by the collider's transform.
        internal override bool Intersect(Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = default;
            var mesh = sharedMesh;
            if (mesh == null || mesh.m_Destroyed) return false;
            Vector3[] v = mesh.m_Vertices; int[] tri = mesh.m_Triangles; Vector2[] uv = mesh.m_UV;
            var m = transform.localToWorldMatrix;
            var w = new Vector3[v.Length];
            for (int i = 0; i < v.Length; i++) w[i] = m.MultiplyPoint3x4(v[i]);
            float best = maxDistance; int bestTri = -1; float bu = 0, bv = 0;
            Vector3 dir = ray.direction, o = ray.origin;
            for (int i = 0; i + 2 < tri.Length; i += 3)
            {
                Vector3 p0 = w[tri[i]], e1 = w[tri[i + 1]] - p0, e2 = w[tri[i + 2]] - p0;
                if (Vector3.Dot(Vector3.Cross(e1, e2), dir) >= 0) continue;
                Vector3 pv = Vector3.Cross(dir, e2);
                float det = Vector3.Dot(e1, pv);
                if (Math.Abs(det) < 1e-12f) continue;
                float inv = 1f / det;
                Vector3 tv = o - p0;
                float u = Vector3.Dot(tv, pv) * inv;
                if (u < 0 || u > 1) continue;
                Vector3 qv = Vector3.Cross(tv, e1);
                float vv = Vector3.Dot(dir, qv) * inv;
                if (vv < 0 || u + vv > 1) continue;
                float t = Vector3.Dot(e2, qv) * inv;
                if (t < 0 || t > best) continue;
                best = t; bestTri = i; bu = u; bv = vv;
            }
            if (bestTri < 0) return false;
            hit = new RaycastHit { m_Collider = this, point = ray.GetPoint(best), distance = best };
            if (uv != null && uv.Length == v.Length)
                hit.textureCoord = uv[tri[bestTri]] * (1 - bu - bv) + uv[tri[bestTri + 1]] * bu + uv[tri[bestTri + 2]] * bv;
            return true;
        }
    }

    // Only named by message signatures here: nothing collides.
    public class Collision { }
    public class Collider2D : Behaviour { }
    public class Collision2D { }
}
