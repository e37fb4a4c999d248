/*
 * On each frame, bakes the skinned mesh, gives it to the MeshCollider and draws it with mat into a
 * render texture that is shown as the renderer's main texture. Pressing A runs that texture
 * through the BakePixelExpand material into rc and makes rc mat's main texture, so later frames
 * draw on top of the saved result.
 */
using UnityEngine;

public class TestDisseminated : MonoBehaviour 
{

    //渐变shader
    public Material mat;
    public RenderTexture rc;

    private SkinnedMeshRenderer meshRenderer;
    private RenderTexture renderTex;
    private Texture2D tex2D;
    private Material pixelMat;
    private Mesh bakedMesh;
    void Start () {
        tex2D = new Texture2D(1024, 1024, TextureFormat.ARGB32, false);
        renderTex = new RenderTexture(1024, 1024, 24, RenderTextureFormat.ARGB32);

        meshRenderer = this.GetComponent<SkinnedMeshRenderer>();
        // Shader.Find finds only shaders that are included in the build.
        pixelMat = new Material(Shader.Find("Hidden/BakePixelExpand"));
	}

    void Update()
    {
        Mesh tMh = new Mesh();
        meshRenderer.BakeMesh(tMh);
        MeshCollider mc = this.GetComponent<MeshCollider>();
        // The previous frame's baked mesh is destroyed once it is replaced, so only one baked mesh
        // exists at a time.
        if (bakedMesh != null)
            Destroy(bakedMesh);
        bakedMesh = tMh;
        mc.sharedMesh = tMh;
        RenderTexture.active = renderTex;
        mat.SetPass(0);
        Graphics.DrawMeshNow(tMh, Matrix4x4.identity);
        meshRenderer.material.mainTexture = renderTex;
        if (Input.GetKeyDown(KeyCode.A))
        {
            // The temporary texture shares renderTex's descriptor, holds the expanded result only
            // until it is copied into rc, and is released in the same frame.
            RenderTexture pixelRt = RenderTexture.GetTemporary(renderTex.descriptor);
            Graphics.Blit(renderTex, pixelRt, pixelMat);
            Graphics.Blit(pixelRt, rc);
            mat.mainTexture = rc;
            RenderTexture.ReleaseTemporary(pixelRt);
        }
    }

}
