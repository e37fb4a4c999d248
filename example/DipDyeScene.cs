using UnityEngine;

// The `dipdye` scene: a cloth (child 1 holds its skinned mesh and collider on layer Player), vats Vat1 at x 0 and Vat2 at x 4
// whose rays run along +z at height 1 (the dye's surface), and TestDipDye "DipDye" joining them, wired as the editor would.
public static class DipDyeScene
{
    public static void Build(string[] args)
    {
        GameObject cloth = new GameObject("Cloth");
        cloth.transform.position = new Vector3(0f, 3f, 0f);
        new GameObject("Hanger").transform.SetParent(cloth.transform, false);
        SkinnedMeshRenderer smr = Skinned("ClothMesh", "Cloth");
        smr.transform.SetParent(cloth.transform, false);
        PaintVat v1 = Vat(1, 0f), v2 = Vat(2, 4f);
        // The game's Lua gives the vats their colours.
        v1.MVatColor = Color.red;
        v2.MVatColor = Color.blue;
        // Serialized fields are set before Awake, as Unity does on loading the scene.
        GameObject go = new GameObject("DipDye");
        go.SetActive(false);
        TestDipDye dip = go.AddComponent<TestDipDye>();
        dip.mPaintVatList.Add(v1);
        dip.mPaintVatList.Add(v2);
        dip.mat = new Material(Shader.Find("Custom/DipDyeGradient")) { name = "DipDye" };
        dip.rc = RT("rc");
        dip.precolorRT = RT("precolorRT");
        dip.textureRT = RT("textureRT");
        dip.mCloth = cloth;
        dip.BakePixelExpandShader = Shader.Find("Hidden/BakePixelExpand");
        go.SetActive(true);
        dip.Init();
        Runner.RunFrames(1);
    }

    public static RenderTexture RT(string name) => new RenderTexture(1024, 1024, 24, RenderTextureFormat.ARGB32) { name = name };

    // An object with a SkinnedMeshRenderer and a MeshCollider (layer Player) on a 1x1 upright quad from (-0.5, 0) to (0.5, 1) facing -z.
    public static SkinnedMeshRenderer Skinned(string name, string material)
    {
        Mesh quad = new Mesh { name = "Quad" };
        quad.vertices = new[] { new Vector3(-0.5f, 0f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(-0.5f, 1f, 0f) };
        quad.uv = new[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(1f, 1f), new Vector2(0f, 1f) };
        quad.triangles = new[] { 0, 2, 1, 0, 3, 2 };
        GameObject go = new GameObject(name) { layer = LayerMask.NameToLayer("Player") };
        SkinnedMeshRenderer smr = go.AddComponent<SkinnedMeshRenderer>();
        smr.sharedMesh = quad;
        smr.sharedMaterial = new Material(Shader.Find("Standard")) { name = material };
        go.AddComponent<MeshCollider>().sharedMesh = quad;
        return smr;
    }

    // A vat: child 0 the ray's origin at the dye's surface aiming at the cloth, child 1 the tub's renderer, a trigger box around it.
    static PaintVat Vat(int id, float x)
    {
        GameObject go = new GameObject("Vat" + id);
        go.SetActive(false);
        go.transform.position = new Vector3(x, 0f, 0f);
        GameObject ray = new GameObject("RayCast");
        ray.transform.SetParent(go.transform, false);
        ray.transform.localPosition = new Vector3(0f, 1f, -1f);
        GameObject tub = new GameObject("Tub");
        tub.transform.SetParent(go.transform, false);
        tub.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "Dye" };
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.center = new Vector3(0f, 0.5f, 0f);
        box.size = new Vector3(2f, 1f, 2f);
        PaintVat vat = go.AddComponent<PaintVat>();
        vat.vatId = id;
        vat.mRayCast = ray.transform;
        go.SetActive(true);
        return vat;
    }
}
