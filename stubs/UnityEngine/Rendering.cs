// Stand-in for Unity's rendering types (Unity is not here): no shader runs. Materials keep what is set on them, Texture2D keeps pixels,
// a RenderTexture keeps the one colour it was last cleared to or copied from, Camera does the projection maths.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public enum RenderTextureFormat { ARGB32 = 0, Default = 7 }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        public static Shader Find(string name)
        {
            if (name == null) return null;
            // Any name yields a shader, made on first request and reused after that, unlike Unity,
            // whose Shader.Find gives null for a shader it cannot find.
            if (!s_Shaders.TryGetValue(name, out var s)) s_Shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    // Keeps every property set on it; colours and vectors share one table, floats and ints another, as in Unity.
    public class Material : Object
    {
        Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();
        Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
        HashSet<string> m_Keywords = new HashSet<string>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            name = source.name; shader = source.shader;
            m_Vectors = new Dictionary<string, Vector4>(source.m_Vectors); m_Floats = new Dictionary<string, float>(source.m_Floats);
            m_Textures = new Dictionary<string, Texture>(source.m_Textures); m_Keywords = new HashSet<string>(source.m_Keywords);
        }
        internal override Object CloneAsset() => new Material(this);
        public Shader shader { get; set; }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void SetColor(string name, Color value) => m_Vectors[name] = value;
        public Color GetColor(string name) => m_Vectors.TryGetValue(name, out var v) ? (Color)v : default;
        public void SetVector(string name, Vector4 value) => m_Vectors[name] = value;
        public Vector4 GetVector(string name) => m_Vectors.TryGetValue(name, out var v) ? v : default;
        public void SetFloat(string name, float value) => m_Floats[name] = value;
        public float GetFloat(string name) => m_Floats.TryGetValue(name, out var v) ? v : 0f;
        public void SetTexture(string name, Texture value) => m_Textures[name] = value;
        public Texture GetTexture(string name) => m_Textures.TryGetValue(name, out var v) ? v : null;
        public void EnableKeyword(string keyword) => m_Keywords.Add(keyword);
        public void DisableKeyword(string keyword) => m_Keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => m_Keywords.Contains(keyword);
        /// <summary>
        /// Always true and prepares nothing, unlike Unity, where it activates the pass for the next
        /// immediate-mode draw and can return false.
        /// </summary>
        public bool SetPass(int pass) => true;
    }

    public class Texture : Object
    {
        internal int m_Width, m_Height;
        public int width => m_Width;
        public int height => m_Height;
        // Colour a Blit takes from this texture.
        internal virtual Color BlitColor => Color.white;
    }

    // Pixels row by row from the bottom, as in Unity.
    public sealed class Texture2D : Texture
    {
        Color[] m_Pixels;
        public TextureFormat format { get; private set; }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = Math.Max(0, width); m_Height = Math.Max(0, height); format = textureFormat;
            m_Pixels = new Color[m_Width * m_Height];
        }
        internal override Object CloneAsset() { var t = (Texture2D)base.CloneAsset(); t.m_Pixels = (Color[])m_Pixels.Clone(); return t; }
        internal override Color BlitColor => m_Pixels.Length > 0 ? m_Pixels[0] : Color.white;
        // Coordinates wrap around (Repeat).
        static int Coord(int v, int size) { v %= size; return v < 0 ? v + size : v; }
        public Color GetPixel(int x, int y) => m_Pixels.Length == 0 ? default : m_Pixels[Coord(y, m_Height) * m_Width + Coord(x, m_Width)];
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) m_Pixels[y * m_Width + x] = color; }
        public Color[] GetPixels() => (Color[])m_Pixels.Clone();
        public void SetPixels(Color[] colors)
        {
            if (colors == null || colors.Length < m_Pixels.Length) throw new ArgumentException("Array size must be at least width*height");
            Array.Copy(colors, m_Pixels, m_Pixels.Length);
        }
        /// <summary>
        /// Empty: pixels set earlier are already what GetPixel, EncodeToPNG and Blit read, whereas
        /// Unity uploads the changes to the GPU here and drops the readable copy when
        /// makeNoLongerReadable is true.
        /// </summary>
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
        // Copies from RenderTexture.active (its one colour); the screen reads as black.
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            Color c = RenderTexture.active != null ? RenderTexture.active.color : Color.black;
            for (int y = Math.Max(0, destY); y < Math.Min(m_Height, destY + (int)source.height); y++)
                for (int x = Math.Max(0, destX); x < Math.Min(m_Width, destX + (int)source.width); x++)
                    m_Pixels[y * m_Width + x] = c;
        }
        bool HasAlpha => format != TextureFormat.RGB24;
        static byte B(float f) => (byte)Math.Round(Mathf.Clamp01(f) * 255f);
        public byte[] EncodeToPNG()
        {
            var b = BigGustave.PngBuilder.Create(m_Width, m_Height, HasAlpha);
            for (int y = 0; y < m_Height; y++)
                for (int x = 0; x < m_Width; x++)
                {
                    var c = m_Pixels[y * m_Width + x];
                    b.SetPixel(new BigGustave.Pixel(B(c.r), B(c.g), B(c.b), HasAlpha ? B(c.a) : (byte)255, false), x, m_Height - 1 - y);
                }
            using (var ms = new MemoryStream()) { b.Save(ms); return ms.ToArray(); }
        }
        public bool LoadImage(byte[] data, bool markNonReadable = false)
        {
            BigGustave.Png png;
            // Only PNG data is read; anything BigGustave cannot open gives false, unlike Unity,
            // which also decodes JPG.
            try { png = BigGustave.Png.Open(data); } catch (Exception) { return false; }
            int w = png.Width, h = png.Height;
            var px = new Color[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++) { var p = png.GetPixel(x, h - 1 - y); px[y * w + x] = new Color(p.R / 255f, p.G / 255f, p.B / 255f, p.A / 255f); }
            m_Width = w; m_Height = h; m_Pixels = px;
            format = png.HasAlphaChannel ? TextureFormat.RGBA32 : TextureFormat.RGB24;
            return true;
        }
    }

    public struct RenderTextureDescriptor
    {
        public int width { get; set; }
        public int height { get; set; }
        public int depthBufferBits { get; set; }
        public RenderTextureFormat colorFormat { get; set; }
        public RenderTextureDescriptor(int width, int height, RenderTextureFormat colorFormat = RenderTextureFormat.Default, int depthBufferBits = 0) : this()
        { this.width = width; this.height = height; this.colorFormat = colorFormat; this.depthBufferBits = depthBufferBits; }
    }

    public class RenderTexture : Texture
    {
        // What this stand-in "draws": the colour it was last cleared to or copied from, and how many meshes were drawn into it.
        public Color color = Color.clear;
        public int drawCount;
        bool m_Created;
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format = RenderTextureFormat.Default) : this(new RenderTextureDescriptor(width, height, format, depth)) { }
        public RenderTexture(RenderTextureDescriptor desc) { descriptor = desc; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public RenderTextureDescriptor descriptor
        {
            get => new RenderTextureDescriptor(width, height, format, depth);
            set { m_Width = value.width; m_Height = value.height; format = value.colorFormat; depth = value.depthBufferBits; }
        }
        internal override Color BlitColor => color;
        public static RenderTexture active { get; set; }
        public bool Create() { m_Created = true; return true; }
        public void Release() { m_Created = false; }
        public bool IsCreated() => m_Created;
        /// <summary>
        /// A new texture on every call, unlike Unity, which may hand back a pooled texture released
        /// earlier with the same description.
        /// </summary>
        public static RenderTexture GetTemporary(RenderTextureDescriptor desc) { var rt = new RenderTexture(desc) { name = "TempBuffer" }; rt.Create(); return rt; }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default)
            => GetTemporary(new RenderTextureDescriptor(width, height, format, depthBuffer));
        public static void ReleaseTemporary(RenderTexture temp) { temp?.Release(); }
    }

    public static class GL
    {
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1.0f)
        {
            // With no active target nothing happens, whereas Unity clears the screen; clearDepth
            // and depth are ignored.
            if (RenderTexture.active != null && clearColor) RenderTexture.active.color = backgroundColor;
        }
    }

    public static class Graphics
    {
        // Copies the source's colour into dest (no shader runs; a Texture2D gives its first pixel) and leaves dest active, as Unity's Blit does.
        public static void Blit(Texture source, RenderTexture dest)
        {
            if (dest != null && source != null) dest.color = source.BlitColor;
            RenderTexture.active = dest;
        }
        /// <summary>
        /// mat and pass are ignored, so this is the plain copy above, unlike Unity, which draws the
        /// source through the material's shader.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) => Blit(source, dest);
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { if (RenderTexture.active != null) RenderTexture.active.drawCount++; }
    }

    // A perspective camera at its transform, looking along its forward.
    public sealed class Camera : Behaviour
    {
        /// <summary>
        /// Fixed at Unity's default field of view and near plane; this stub has no fieldOfView or
        /// nearClipPlane to change them.
        /// </summary>
        const float FieldOfView = 60f, NearClipPlane = 0.3f;
        public RenderTexture targetTexture { get; set; }
        float Width => targetTexture != null ? targetTexture.width : Screen.width;
        float Height => targetTexture != null ? targetTexture.height : Screen.height;
        float aspect => Height > 0 ? Width / Height : 1f;
        public static Camera main
        {
            get
            {
                foreach (var go in Scene.objects)
                    if (!go.m_Destroyed && go.tag == "MainCamera" && go.activeInHierarchy)
                    {
                        var c = go.GetComponent<Camera>();
                        if (c != null && c.enabled) return c;
                    }
                return null;
            }
        }
        // Nothing is drawn; a draw into the target is counted.
        public void Render() { if (targetTexture != null) targetTexture.drawCount++; }
        // Camera-local point (x right, y up, z forward) under a screen point at depth z.
        Vector3 ScreenToLocal(Vector3 p)
        {
            float t = Mathf.Tan(FieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector3((p.x / Width * 2f - 1f) * t * aspect * p.z, (p.y / Height * 2f - 1f) * t * p.z, p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float t = Mathf.Tan(FieldOfView * 0.5f * Mathf.Deg2Rad), z = l.z == 0 ? 1e-6f : l.z;
            return new Vector3((l.x / (z * t * aspect) + 1f) * 0.5f * Width, (l.y / (z * t) + 1f) * 0.5f * Height, l.z);
        }
        // From the near plane through the screen point.
        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 near = ScreenToLocal(new Vector3(p.x, p.y, NearClipPlane));
            return new Ray(transform.position + transform.rotation * near, transform.rotation * near);
        }
    }

    public sealed class Sprite : Object
    {
        /// <summary>
        /// The sprite returned keeps none of the arguments, unlike Unity's, whose texture, rect and
        /// pivot read back what was passed.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
            => texture == null ? null : new Sprite();
    }
}

namespace UnityEngine.U2D
{
    // Built by the host: atlas.Add(sprites...).
    public class SpriteAtlas : Object
    {
        readonly List<Sprite> m_Sprites = new List<Sprite>();
        public void Add(params Sprite[] sprites) { foreach (var s in sprites) if (s != null) m_Sprites.Add(s); }
        // A clone of the packed sprite with that name (Unity names it "<name>(Clone)"), or null.
        public Sprite GetSprite(string name)
        {
            var s = m_Sprites.FirstOrDefault(x => x.name == name);
            return s == null ? null : Instantiate(s);
        }
    }
}
