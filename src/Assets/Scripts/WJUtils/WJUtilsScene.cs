/*
 * Converts between density-independent units and pixels and answers screen and raycast questions
 * with a given camera or the main camera. Also finds and parents scene objects, and supplies plane
 * geometry, angle, table-based sine and hue maths, plus layer, shader and mesh-collider helpers.
 * Methods that take a camera go through CameraOrMain, which falls back to Camera.main and throws
 * when neither exists. The polygon methods share CheckPolygon and rely on ClosestPointOnLine
 * through IsPointOnLine. The sine table is filled once, with the class's static fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;

// Screen and dp units, geometry, maths, and scene helpers.
public partial class WJUtils
{
    static float Dpi()
    {
        // Screen.dpi is 0 when the platform cannot report it. 160 is the baseline density, at
        // which one dp is one pixel.
        return Screen.dpi > 0f ? Screen.dpi : 160f;
    }

    public static float Dp2Pixel(float dp)
    {
        // At 320 dpi, 10 dp is 20 pixels; Pixel2Dp reverses this.
        return dp * Dpi() / 160f;
    }

    public static float Pixel2Dp(float pixel)
    {
        return pixel * 160f / Dpi();
    }

    static Camera CameraOrMain(Camera camera, string error = "no camera")
    {
        // Unity's == treats a destroyed camera as null, so a destroyed argument also falls back to
        // the main camera.
        Camera cam = camera != null ? camera : Camera.main;
        if (cam == null) throw new InvalidOperationException(error);
        return cam;
    }

    public static Vector2 QueryPositionInScreen(Vector3 worldPosition, Camera camera)
    {
        // The conversion to Vector2 drops the screen depth.
        return CameraOrMain(camera).WorldToScreenPoint(worldPosition);
    }

    public static float QueryDistanceInScreen(Vector3 worldA, Vector3 worldB, Camera camera)
    {
        return Vector2.Distance(QueryPositionInScreen(worldA, camera), QueryPositionInScreen(worldB, camera));
    }

    static Ray ScreenRay(Vector2 screenPoint, Camera camera)
    {
        return CameraOrMain(camera).ScreenPointToRay(screenPoint);
    }

    public static bool ScreenPointRaycastClosestPoint(Vector2 screenPoint, Camera camera, int layerMask, out Vector3 point)
    {
        RaycastHit hit;
        // Infinite range, limited to the layers in layerMask; point is zero when nothing is hit.
        bool found = Physics.Raycast(ScreenRay(screenPoint, camera), out hit, Mathf.Infinity, layerMask);
        point = found ? hit.point : Vector3.zero;
        return found;
    }

    static bool HitBelongsTo(Ray ray, float distance, GameObject target)
    {
        RaycastHit hit;
        // Only the first hit counts: a nearer collider hides target even if the ray would reach
        // it. A collider on any descendant of target counts as target.
        if (target == null || !Physics.Raycast(ray, out hit, distance)) return false;
        Transform t = hit.collider.transform;
        return t == target.transform || t.IsChildOf(target.transform);
    }

    public static bool IsScreenPointHitGameObject(Vector2 screenPoint, GameObject target, Camera camera)
    {
        return HitBelongsTo(ScreenRay(screenPoint, camera), Mathf.Infinity, target);
    }

    // Whether the camera's first hit towards the point is target or under it.
    public static bool IsWorldPointHitGameObject(Vector3 worldPoint, GameObject target, Camera camera)
    {
        // The ray runs from the camera's position toward the point. The extra 0.001 lets a
        // collider exactly at worldPoint count, and a point at the camera gives false.
        Vector3 from = CameraOrMain(camera).transform.position;
        Vector3 dir = worldPoint - from;
        return dir.sqrMagnitude > 0f && HitBelongsTo(new Ray(from, dir.normalized), dir.magnitude + 0.001f, target);
    }

    // A child (or path) under parent; a root object when parent is null.
    public static GameObject FindGameObjectByName(GameObject parent, string name)
    {
        // GameObject.Find only finds active objects. Transform.Find looks at direct children or a
        // slash-separated path, inactive ones included.
        if (parent == null) return GameObject.Find(name);
        Transform t = parent.transform.Find(name);
        return t != null ? t.gameObject : null;
    }

    public static GameObject FindGameObjectByNameInAllChildren(GameObject parent, string name)
    {
        if (parent == null) return null;
        // Depth-first: each child and then its whole subtree are checked before the next sibling.
        // parent itself is never compared.
        foreach (Transform child in parent.transform)
        {
            if (child.name == name) return child.gameObject;
            GameObject found = FindGameObjectByNameInAllChildren(child.gameObject, name);
            if (found != null) return found;
        }
        return null;
    }

    public static GameObject InstantiatePrefab(GameObject prefab, GameObject parent)
    {
        if (prefab == null) throw new ArgumentNullException("prefab");
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        // Drops the "(Clone)" suffix that Instantiate adds.
        go.name = prefab.name;
        return parent == null ? go : AddChild(parent, go);
    }

    // Keeps the local transform; takes the parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject child)
    {
        if (parent == null || child == null) throw new ArgumentNullException(parent == null ? "parent" : "child");
        // worldPositionStays false keeps the local position, rotation and scale, so the child's
        // world placement follows parent.
        child.transform.SetParent(parent.transform, false);
        // Only the child's own layer changes, not its descendants'.
        child.layer = parent.layer;
        return child;
    }

    public static Vector3 ClosestPointOnLine(Vector3 lineStart, Vector3 lineEnd, Vector3 point)
    {
        Vector3 d = lineEnd - lineStart;
        float len2 = Vector3.Dot(d, d);
        // The projection is clamped to the segment. For start (0,0,0), end (10,0,0) and point
        // (15,3,0), t is 1.5, clamped to 1, giving (10,0,0). A zero-length segment returns its
        // start.
        return len2 == 0f ? lineStart : lineStart + d * Mathf.Clamp01(Vector3.Dot(point - lineStart, d) / len2);
    }

    static void CheckPolygon(Vector2[] polygon)
    {
        if (polygon == null || polygon.Length < 3) throw new ArgumentException("a polygon needs at least 3 points");
    }

    // Even-odd rule; points on an edge count as inside.
    public static bool IsPointInPoly(Vector2 point, Vector2[] polygon)
    {
        CheckPolygon(polygon);
        bool inside = false;
        // j trails i by one and starts at the last point, so the last and first points form an
        // edge.
        int j = polygon.Length - 1;
        for (int i = 0; i < polygon.Length; j = i++)
        {
            Vector2 a = polygon[i];
            Vector2 b = polygon[j];
            // The boundary is checked with a 1e-4 tolerance, so points on an edge return true
            // before crossings are counted.
            if (IsPointOnLine(point, a, b, 1e-4f)) return true;
            // Counts edges that straddle the point's y and cross the horizontal ray to its right.
            // Horizontal edges fail the straddle test, so the division never sees b.y == a.y. An
            // odd count means inside.
            if ((a.y > point.y) != (b.y > point.y) && point.x < (b.x - a.x) * (point.y - a.y) / (b.y - a.y) + a.x)
                inside = !inside;
        }
        return inside;
    }

    public static bool IsPointOnLine(Vector2 point, Vector2 a, Vector2 b, float tolerance)
    {
        // Measures distance to the segment, not the infinite line; the sign of tolerance is
        // ignored.
        return Vector2.Distance(ClosestPointOnLine(a, b, point), point) <= Mathf.Abs(tolerance);
    }

    // Segments a1-a2 and b1-b2; false when they miss or are parallel.
    public static bool CalcLineIntersection(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2, out Vector2 intersection)
    {
        intersection = Vector2.zero;
        Vector2 r = a2 - a1;
        Vector2 s = b2 - b1;
        // The 2D cross product of the directions. Near zero means parallel or collinear, which is
        // reported as no intersection even when the segments overlap.
        float denom = r.x * s.y - r.y * s.x;
        if (Mathf.Abs(denom) < 1e-8f) return false;
        Vector2 q = b1 - a1;
        // t is the position along a and u along b; both must be in 0..1. (0,0)-(2,0) with
        // (1,-1)-(1,1) gives t 0.5, u 0.5 and the point (1,0).
        float t = (q.x * s.y - q.y * s.x) / denom;
        float u = (q.x * r.y - q.y * r.x) / denom;
        if (t < 0f || t > 1f || u < 0f || u > 1f) return false;
        intersection = a1 + r * t;
        return true;
    }

    // Drops near-duplicate points, then points within tolerance of the line through their neighbours.
    public static Vector2[] OptimizePolygon(Vector2[] polygon, float tolerance)
    {
        CheckPolygon(polygon);
        List<Vector2> pts = new List<Vector2>();
        // Pass one keeps a point only if it is farther than tolerance from the last kept one; the
        // next step drops a final point that lands on the first.
        foreach (Vector2 p in polygon)
            if (pts.Count == 0 || Vector2.Distance(pts[pts.Count - 1], p) > tolerance) pts.Add(p);
        if (pts.Count > 1 && Vector2.Distance(pts[0], pts[pts.Count - 1]) <= tolerance) pts.RemoveAt(pts.Count - 1);
        bool removed = true;
        // Pass two repeats until a sweep removes nothing, and never goes below 3 points.
        while (removed && pts.Count > 3)
        {
            removed = false;
            for (int i = 0; i < pts.Count && pts.Count > 3; i++)
            {
                Vector2 prev = pts[(i + pts.Count - 1) % pts.Count];
                Vector2 next = pts[(i + 1) % pts.Count];
                Vector2 d = next - prev;
                // Perpendicular distance from pts[i] to the line through its neighbours, from the
                // cross product; coincident neighbours fall back to the distance to prev. (0,0),
                // (1,0.01), (2,0) with tolerance 0.05 gives 0.01, so the middle point goes.
                float dist = d.magnitude > 0f ? Mathf.Abs(d.x * (pts[i].y - prev.y) - d.y * (pts[i].x - prev.x)) / d.magnitude : Vector2.Distance(pts[i], prev);
                if (dist <= tolerance)
                {
                    // i-- revisits the same index, which now holds the next point.
                    pts.RemoveAt(i--);
                    removed = true;
                }
            }
        }
        // Reached only when pass one leaves fewer than 3 points, since pass two stops at 3.
        if (pts.Count < 3) throw new ArgumentException("the polygon collapses to fewer than 3 points");
        return pts.ToArray();
    }

    public static float CalcIncludedAngle(Vector3 from, Vector3 to)
    {
        float m = from.magnitude * to.magnitude;
        // Degrees from 0 to 180. The cosine is clamped because rounding can push it just past ±1,
        // where Acos gives NaN. A zero vector gives 0.
        return m == 0f ? 0f : Mathf.Acos(Mathf.Clamp(Vector3.Dot(from, to) / m, -1f, 1f)) * Mathf.Rad2Deg;
    }

    public static Bounds CalcGamaObjectBoundsInWorld(GameObject go)
    {
        if (go == null) throw new ArgumentNullException("go");
        Renderer[] renderers = go.GetComponentsInChildren<Renderer>();
        // No renderers gives a zero-size box at the object's position. Renderers on inactive
        // children are skipped by default.
        if (renderers.Length == 0) return new Bounds(go.transform.position, Vector3.zero);
        Bounds b = renderers[0].bounds;
        for (int i = 1; i < renderers.Length; i++) b.Encapsulate(renderers[i].bounds);
        return b;
    }

    public static float Clamp(float value, float min, float max)
    {
        // Bounds are accepted in either order: Clamp(5, 10, 0) gives 5 and Clamp(-1, 10, 0) gives
        // 0.
        if (min > max)
        {
            float swap = min;
            min = max;
            max = swap;
        }
        return value < min ? min : value > max ? max : value;
    }

    /// <summary>
    /// 3600 entries, where entry i is sin(i / 10 degrees): one per tenth of a degree over a full
    /// turn.
    /// </summary>
    static readonly float[] s_sinTable = Enumerable.Range(0, 3600).Select(i => (float)Math.Sin(i * Math.PI / 1800.0)).ToArray();

    // Degrees, from a table of tenth-degree steps.
    public static float HighPerformanceSin(float degrees)
    {
        // Rounds to the nearest tenth: 30.04 becomes index 300, sin 30° = 0.5. The remainder is
        // negative for negative angles, so -90 gives -900, which wraps to 2700.
        int index = (int)Math.Round(degrees * 10.0) % 3600;
        return s_sinTable[index < 0 ? index + 3600 : index];
    }

    public static float HighPerformanceCos(float degrees)
    {
        // Uses cos x = sin(x + 90).
        return HighPerformanceSin(degrees + 90f);
    }

    public static float Sqrt(float value)
    {
        // Zero or negative input gives 0 rather than NaN.
        return value <= 0f ? 0f : (float)Math.Sqrt(value);
    }

    public static Color Hue2RGB(float hue)
    {
        // Wraps any hue, negatives included, into 0..360 and splits it into six 60° sectors at
        // full saturation. Hue 90 gives h 1.5 and x 0.5, so sector 1 returns (0.5, 1, 0).
        float h = ((hue % 360f) + 360f) % 360f / 60f;
        float x = 1f - Mathf.Abs(h % 2f - 1f);
        switch ((int)h)
        {
            case 0: return new Color(1f, x, 0f);
            case 1: return new Color(x, 1f, 0f);
            case 2: return new Color(0f, 1f, x);
            case 3: return new Color(0f, x, 1f);
            case 4: return new Color(x, 0f, 1f);
            default: return new Color(1f, 0f, x);
        }
    }

    // Hue in degrees (0..360) of a colour; 0 for greys.
    public static float RGB2Hue(Color c)
    {
        float max = Mathf.Max(c.r, Mathf.Max(c.g, c.b));
        float min = Mathf.Min(c.r, Mathf.Min(c.g, c.b));
        float d = max - min;
        if (d <= 0f) return 0f;
        // The largest channel picks the sector. For red, % 6 and the later +360 bring negatives
        // into range. (1, 0, 0.5): d 1, h = -0.5, times 60 is -30, plus 360 is 330.
        float h = max == c.r ? (c.g - c.b) / d % 6f : max == c.g ? (c.b - c.r) / d + 2f : (c.r - c.g) / d + 4f;
        h *= 60f;
        return h < 0f ? h + 360f : h;
    }

    static int Layer(string name)
    {
        int layer = LayerMask.NameToLayer(name);
        // NameToLayer gives -1 for an unknown name, which throws here.
        if (layer < 0) throw new ArgumentException("no layer named '" + name + "'");
        return layer;
    }

    public static int CalcLayer(params string[] layerNames)
    {
        int mask = 0;
        // One bit per layer: layers 8 and 9 give 0x300. Null or no names give 0, a mask with no
        // layers.
        foreach (string name in layerNames ?? new string[0]) mask |= 1 << Layer(name);
        return mask;
    }

    public static void SetAllRenderersLayer(GameObject go, string layerName)
    {
        int layer = Layer(layerName);
        // Includes inactive children; only objects that carry a Renderer change layer.
        foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true)) r.gameObject.layer = layer;
    }

    public static void SetShader(GameObject go, string shaderName)
    {
        Shader shader = Shader.Find(shaderName);
        if (shader == null) throw new ArgumentException("no shader named '" + shaderName + "'");
        // r.materials hands out per-renderer material instances, so shared materials and other
        // objects using them keep their shader.
        foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true))
            foreach (Material m in r.materials) m.shader = shader;
    }

    // The meshes under source, merged in target's space, as target's MeshCollider.
    public static MeshCollider CombineMeshCollidersToTarget(GameObject source, GameObject target)
    {
        if (source == null || target == null) throw new ArgumentNullException(source == null ? "source" : "target");
        List<Vector3> vertices = new List<Vector3>();
        List<int> triangles = new List<int>();
        // Each mesh goes from its local space to world space to target's local space, so the
        // collider lines up under target's transform.
        Matrix4x4 toTarget = target.transform.worldToLocalMatrix;
        // Only MeshFilters on active objects under source are used, source itself included.
        foreach (MeshFilter mf in source.GetComponentsInChildren<MeshFilter>())
        {
            Mesh mesh = mf.sharedMesh;
            if (mesh == null) continue;
            Matrix4x4 m = toTarget * mf.transform.localToWorldMatrix;
            // Triangle indices are offset by the number of vertices already added.
            int start = vertices.Count;
            foreach (Vector3 v in mesh.vertices) vertices.Add(m.MultiplyPoint3x4(v));
            foreach (int i in mesh.triangles) triangles.Add(start + i);
        }
        Mesh combined = new Mesh { name = source.name + "_combined" };
        // More than 65535 vertices need 32-bit indices.
        combined.indexFormat = vertices.Count > 65535 ? IndexFormat.UInt32 : IndexFormat.UInt16;
        combined.SetVertices(vertices);
        combined.triangles = triangles.ToArray();
        combined.RecalculateBounds();
        // Reuses target's MeshCollider if it has one, replacing its mesh.
        MeshCollider collider = target.GetComponent<MeshCollider>();
        if (collider == null) collider = target.AddComponent<MeshCollider>();
        collider.sharedMesh = combined;
        return collider;
    }
}
