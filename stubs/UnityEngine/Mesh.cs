// Stand-in for Unity's Mesh (with Rendering.IndexFormat), MeshFilter, renderers, Light and audio components (Unity is not here): data kept as set, no drawing or sound.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        internal Vector3[] m_Vertices = new Vector3[0];
        internal Vector2[] m_UV = new Vector2[0];
        internal int[] m_Triangles = new int[0];
        public Mesh() { }
        internal override Object CloneAsset() { var m = new Mesh(); m.CopyFrom(this); return m; }
        internal void CopyFrom(Mesh s)
        {
            m_Vertices = (Vector3[])s.m_Vertices.Clone(); m_UV = (Vector2[])s.m_UV.Clone(); m_Triangles = (int[])s.m_Triangles.Clone(); bounds = s.bounds;
        }
        public int vertexCount => m_Vertices.Length;
        public Vector3[] vertices { get => (Vector3[])m_Vertices.Clone(); set => m_Vertices = (Vector3[])(value ?? new Vector3[0]).Clone(); }
        /// <summary>
        /// Unity refuses a uv array whose length differs from the vertex count, with an error; this
        /// stub stores any length. Resizing vertices here also leaves uv as it was, where Unity
        /// resizes the other vertex attributes to match.
        /// </summary>
        public Vector2[] uv { get => (Vector2[])m_UV.Clone(); set => m_UV = (Vector2[])(value ?? new Vector2[0]).Clone(); }
        public Rendering.IndexFormat indexFormat { get; set; }
        // Assigning triangles recalculates the bounds, as in Unity; a 16-bit index format refuses indices above 65535 with an error.
        public int[] triangles
        {
            get => (int[])m_Triangles.Clone();
            // Unity refuses triangles that index past the vertex count, with an error; this setter
            // stores them and checks only the 16-bit limit.
            set
            {
                if (indexFormat == Rendering.IndexFormat.UInt16 && value != null && Array.Exists(value, i => i > 65535))
                {
                    Debug.LogError("Mesh.triangles: indices above 65535 need IndexFormat.UInt32");
                    return;
                }
                m_Triangles = (int[])(value ?? new int[0]).Clone(); RecalculateBounds();
            }
        }
        public Bounds bounds { get; set; }
        public void SetVertices(List<Vector3> inVertices) => m_Vertices = inVertices.ToArray();
        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (var v in m_Vertices) b.Encapsulate(v);
            bounds = b;
        }
    }

    public sealed class MeshFilter : Component
    {
        [NonSerialized] Mesh m_Instance;
        public Mesh sharedMesh { get; set; }
        // The first read after an assignment gives this filter its own copy (kept as the shared mesh too), as Unity does.
        public Mesh mesh
        {
            get
            {
                if (m_Instance != null && (object)m_Instance == sharedMesh) return m_Instance;
                m_Instance = sharedMesh != null ? (Mesh)sharedMesh.CloneAsset() : new Mesh();
                m_Instance.name = sharedMesh != null ? sharedMesh.name + " Instance" : "";
                return sharedMesh = m_Instance;
            }
            set { sharedMesh = value; m_Instance = null; }
        }
    }

    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        [NonSerialized] bool[] m_Owned = new bool[0];
        public Material sharedMaterial
        {
            get => m_Materials.Length > 0 ? m_Materials[0] : null;
            set { if (m_Materials.Length == 0) sharedMaterials = new[] { value }; else { m_Materials[0] = value; Owned()[0] = false; } }
        }
        public Material[] sharedMaterials
        {
            get => (Material[])m_Materials.Clone();
            set { m_Materials = (Material[])(value ?? new Material[0]).Clone(); m_Owned = new bool[m_Materials.Length]; }
        }
        bool[] Owned() { if (m_Owned == null || m_Owned.Length != m_Materials.Length) m_Owned = new bool[m_Materials.Length]; return m_Owned; }
        Material Instance(int i)
        {
            if (!Owned()[i] || m_Materials[i] == null)
            {
                var src = m_Materials[i];
                var m = src != null ? new Material(src) : new Material(Shader.Find("Standard")) { name = "Default-Material" };
                m.name += " (Instance)";
                m_Materials[i] = m; m_Owned[i] = true;
            }
            return m_Materials[i];
        }
        // This renderer's own copy of the shared material, made on first read and kept.
        public Material material
        {
            get { if (m_Materials.Length == 0) sharedMaterials = new Material[1]; return Instance(0); }
            set { sharedMaterial = value; Owned()[0] = true; }
        }
        public Material[] materials
        {
            get { for (int i = 0; i < m_Materials.Length; i++) Instance(i); return (Material[])m_Materials.Clone(); }
            set { sharedMaterials = value; for (int i = 0; i < m_Owned.Length; i++) m_Owned[i] = true; }
        }
        internal virtual Mesh BoundsMesh => GetComponent<MeshFilter>()?.sharedMesh;
        public Bounds bounds { get { var m = BoundsMesh; return m != null ? Bounds.Transform(m.bounds, transform.localToWorldMatrix) : new Bounds(transform.position, Vector3.zero); } }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public Mesh sharedMesh { get; set; }
        internal override Mesh BoundsMesh => sharedMesh;
        // No skinning here: the baked mesh gets the shared mesh's data.
        public void BakeMesh(Mesh mesh)
        {
            if (mesh == null) throw new ArgumentNullException(nameof(mesh));
            mesh.CopyFrom(sharedMesh ?? new Mesh());
        }
    }

    public class LineRenderer : Renderer
    {
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
    }

    public sealed class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float shadowStrength { get; set; } = 1f;
    }

    // Keeps its settings; no sound.
    public sealed class AudioSource : Behaviour
    {
        float m_Volume = 1f;
        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
        public float pitch { get; set; } = 1f;
    }
}

namespace UnityEngine.Rendering
{
    public enum IndexFormat { UInt16, UInt32 }
}

namespace UnityEngine.Audio
{
    // Exposed parameters kept by name.
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> m_Params = new Dictionary<string, float>();
        /// <summary>
        /// Unity returns false for a name that is not an exposed parameter; this stub keeps any
        /// name and returns true, and GetFloat finds only names set here before.
        /// </summary>
        public bool SetFloat(string name, float value) { m_Params[name] = value; return true; }
        public bool GetFloat(string name, out float value) => m_Params.TryGetValue(name, out value);
    }
}
