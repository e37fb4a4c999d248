/*
 * Builds the customize scene in code. Art first registers placeholder model prefabs, textures and
 * an icon atlas with ResourcesManager. Then the camera, the Role/Hanger/Dress hierarchy and the
 * Painter, TexChanger, SizeChanger and ChangeDress components are created, and their fields are
 * wired to one another. Add is the factory for every named object, Body builds the quad shared by
 * the dress and the prefab bodies, and RT and Mat make render targets and materials by name.
 * Frames run only at the end, so all wiring is done before any frame runs.
 */
using System;
using System.IO;
using AssetBundleBrowser.AssetBundlePacker;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;

// The `customize` scene, painting and customizing a dress: "Main Camera" at z -10 looking at "Role"/"Hanger"/dress, a 4x4 quad (uv 0..1) facing it on layer Player;
// "Painter", "TexChanger" (icons under "Textures", "clear"), "SizeChanger" (its sliders and buttons), "ChangeDress", "ItemTemplate".
public static class CustomizeScene
{
    public static void Build(string[] args)
    {
        // Registers the placeholder resources before any scene object or component below is
        // created.
        Art();
        Camera cam = Add<Camera>("Main Camera");
        cam.gameObject.tag = "MainCamera";
        cam.transform.position = new Vector3(0f, 0f, -10f);
        // Role is the root and Hanger its child, and the dress is placed under Hanger. SizeChanger
        // later receives Role and ChangeDress receives Hanger.
        Transform role = new GameObject("Role").transform, hanger = new GameObject("Hanger").transform;
        hanger.SetParent(role, false);
        SkinnedMeshRenderer dress = Body("Dress", hanger);
        // The collider uses the dress's own quad, so a ray that hits the collider lands on the
        // same geometry and uv layout that the renderer draws.
        dress.gameObject.AddComponent<MeshCollider>().sharedMesh = dress.sharedMesh;

        // Created inactive so its Lua text asset can be assigned before activation. Unity runs
        // Awake only when an object first becomes active.
        ScrollItemTemplate tem = Add<ScrollItemTemplate>("ItemTemplate", null, false);
        // Reads the Lua file next to the running binary. If the file is missing, the read throws
        // and Build stops before any frame has run.
        tem.scrollItemTem = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ScrollItemTemplate.lua.txt")));
        tem.gameObject.SetActive(true);

        Painter3D p = Add<Painter3D>("Painter");
        p.isTest = true;
        // One chained assignment sets both the width and the height to 1000.
        p.TextureWith = p.TextureHeigth = 1000;
        p.FillTileSpace = 50;
        p.brushSize = 0.1f;
        p.brushTexSize = 1f;
        // Both draw layers and the other painter targets come from RT, so each is a 1024x1024
        // texture with no depth buffer.
        p.drawTex = new[] { RT("Layer1"), RT("Layer2") };
        p.compTex = RT("Comp"); p.drawMask = RT("Mask"); p.brushTex_alpah = RT("Alpha"); p.mixTexture2Mask = RT("Mix");
        p.brushMat = Mat("Brush"); p.brushMaskMat = Mat("BrushMask");
        p.brushMatEraser = new[] { Mat("Eraser1"), Mat("Eraser2"), Mat("Eraser3") };
        p.complMat = Mat("Comp"); p.compLayerMat = Mat("CompLayer"); p.comp2TextureMat = Mat("Comp2Texture");
        p.brushTex = new Texture2D(8, 8) { name = "Brush" };

        Transform canvas = new GameObject("Canvas").transform, icons = new GameObject("Textures").transform;
        icons.SetParent(canvas, false);
        TexChanger tex = Add<TexChanger>("TexChanger");
        tex.painter = p;
        // The template image is created inactive under Textures. The clear image is created active
        // under the same parent.
        tex.defaultImage = Add<Image>("TexTemplate", icons, false);
        tex.cleanImage = Add<Image>("clear", icons);

        TestChangeDress change = Add<TestChangeDress>("ChangeDress");
        SizeChanger size = Add<SizeChanger>("SizeChanger");
        change.hanger = hanger.gameObject;
        change.defaultDress = dress.gameObject;
        change.dressKey = "Model_05";
        change.sizeChange = size;
        size.painter = p;
        size.role = role;
        size.roleRender = dress;
        size.gloss = new Texture2D(4, 4) { name = "Gloss" };
        // Each slider range is fixed here. For example, the brush-size slider spans 0.01 to 0.5
        // and the gloss and metallic sliders span 0 to 1.
        size.slider = Slider("BrushSize", canvas, 0.01f, 0.5f);
        size.slider2 = Slider("BrushTexSize", canvas, 0.1f, 4f);
        size.slider3 = Slider("Gloss", canvas, 0f, 1f);
        size.slider4 = Slider("Metallic", canvas, 0f, 1f);
        size.btn = Add<Button>("GlossButton", canvas);
        Add<Text>("Text", size.btn.transform).text = "高光";
        size.btn_c_all = Add<Button>("ClearAllButton", canvas);
        // Start, then the dress's delayed collider.
        Runner.RunUntilIdle();
    }

    // The placeholder art the config names: a prefab per model (kept under an inactive holder, out of the scene), icon atlases, textures.
    static void Art()
    {
        // An inactive holder keeps the prefab bodies from rendering or running while they stay
        // registered as resources.
        Transform prefabs = new GameObject("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        for (int i = 1; i <= 28; i++)
        {
            // The "00" format pads the number to two digits, so the loop registers Model_01 to
            // Model_28. Model_05 is the key given to ChangeDress.
            string key = "Model_" + i.ToString("00");
            Transform m = new GameObject(key).transform;
            m.SetParent(prefabs, false);
            Body("Body", m);
            ResourcesManager.Add("Arts/Models/" + key + ".prefab", m.gameObject);
        }
        SpriteAtlas atlas = new SpriteAtlas();
        for (int i = 1; i <= 8; i++)
        {
            // Each of the 8 textures is registered twice: under its own path as texture_NN, and as
            // the sprite icon_texture_NN inside the TextureIcon atlas.
            Texture2D t = new Texture2D(4, 4) { name = "texture_" + i.ToString("00") };
            ResourcesManager.Add("Arts/Textures/" + t.name + ".png", t);
            Sprite s = Sprite.Create(t, new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
            s.name = "icon_" + t.name;
            atlas.Add(s);
        }
        ResourcesManager.Add("Arts/UIAtlas/TextureIcon.spriteatlas", atlas);
    }

    // A 4x4 quad centred on its parent, facing -z, uv (0,0) at the bottom left, skinned and on layer Player.
    static SkinnedMeshRenderer Body(string name, Transform parent)
    {
        Mesh quad = new Mesh { name = "Quad" };
        // The corners run bottom-left, bottom-right, top-right, top-left, and uv index i matches
        // vertex i. Vertex 0 at (-2,-2) therefore gets uv (0,0), and vertex 2 at (2,2) gets uv
        // (1,1).
        quad.vertices = new[] { new Vector3(-2f, -2f, 0f), new Vector3(2f, -2f, 0f), new Vector3(2f, 2f, 0f), new Vector3(-2f, 2f, 0f) };
        quad.uv = new[] { Vector2.zero, Vector2.right, Vector2.one, Vector2.up };
        // There are two triangles, (0,2,1) and (0,3,2), which share the diagonal from vertex 0 to
        // vertex 2 and together cover the square.
        quad.triangles = new[] { 0, 2, 1, 0, 3, 2 };
        SkinnedMeshRenderer r = Add<SkinnedMeshRenderer>(name, parent);
        r.gameObject.layer = LayerMask.NameToLayer("Player");
        r.sharedMesh = quad;
        r.sharedMaterial = Mat("Role");
        return r;
    }

    /// <summary>
    /// Creates a named slider under the parent and sets only its bounds. Its value stays at the
    /// component's default.
    /// </summary>
    static Slider Slider(string name, Transform parent, float min, float max)
    {
        Slider s = Add<Slider>(name, parent);
        s.minValue = min;
        s.maxValue = max;
        return s;
    }

    /// <summary>
    /// A 1024x1024 target with a depth of 0, meaning it has no depth buffer.
    /// </summary>
    static RenderTexture RT(string name) => new RenderTexture(1024, 1024, 0) { name = name };
    /// <summary>
    /// Looks up the shader by the name with "Custom/" prefixed. The material takes the short name,
    /// for example Mat("Brush") uses Custom/Brush.
    /// </summary>
    static Material Mat(string name) => new Material(Shader.Find("Custom/" + name)) { name = name };

    // A new object (under parent, active or not) with a T on it.
    static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        // The active state is set before the component is added, so a component on an inactive
        // object waits for activation before its Awake runs.
        go.SetActive(active);
        // With worldPositionStays set to false, the new object keeps its local defaults under the
        // parent. A null parent leaves it at the root.
        go.transform.SetParent(parent, false);
        return go.AddComponent<T>();
    }
}
