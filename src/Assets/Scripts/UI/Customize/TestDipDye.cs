/*
 * Dyes a cloth by drawing its baked skinned mesh with a gradient material into a render texture
 * that then becomes the cloth's main texture. Hits from PaintVat objects drive the process: a new
 * vat or a new color restarts the gradient, and a higher hit point raises the _Progress value and
 * repaints. SaveMainTexture copies the painted result into rc and feeds it back as the material's
 * texture, so new dye is layered over old. Init must run after mCloth is set and before any hit,
 * and ReleaseFun returns the resources Init creates.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using XLua;

public class TestDipDye : MonoBehaviour
{
    /// <summary>
    /// The XLua attribute lets a Lua function be assigned to this delegate, which receives the vat
    /// that was hit.
    /// </summary>
    [CSharpCallLua]
    public UnityAction<PaintVat> RayCastEvent;
    //渐变shader
    public Material mat;
    public RenderTexture rc;
    public RenderTexture precolorRT;
    public RenderTexture textureRT;
    public float progress = -1;
    //存储进度值 优化用的
    public float mLastProgress = -1;
    public List<PaintVat> mPaintVatList = new List<PaintVat>();
    public GameObject mCloth;
    //物体额外扩展的Shader
    public Shader BakePixelExpandShader = null;


    /// <summary>
    /// The value -1 means no vat has been hit yet; vat ids count from 1 and are looked up at vatId
    /// - 1.
    /// </summary>
    public int lastVatId = -1;
    public Color lastVatColor = Color.white;

    protected bool isSaved = false;

    private SkinnedMeshRenderer meshRenderer;
    private RenderTexture renderTex;
    private Texture2D tex2D;
    private Material pixelMat;
    protected Mesh frameMesh;
    protected MeshCollider mClothMeshCollider;

    /// <summary>
    /// Only vats already in the list at Awake are subscribed, and OnDestroy unsubscribes the same
    /// list.
    /// </summary>
    void Awake()
    {
        progress = -2;
        mLastProgress = progress;
        isSaved = false;
        for (int i = 0; i < mPaintVatList.Count; i++)
        {
            mPaintVatList[i].HitCastEvent += ChangeProgress;
            mPaintVatList[i].OnVatTriggerExitEvent += OnTriggerExitEvent;
        }

    }

    void Start()
    {
    }


    void OnDestroy()
    {
        for (int i = 0; i < mPaintVatList.Count; i++)
        {
            mPaintVatList[i].HitCastEvent -= ChangeProgress;
            mPaintVatList[i].OnVatTriggerExitEvent -= OnTriggerExitEvent;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (mCloth == null)
            return;
        if (Input.GetKeyDown(KeyCode.A))
        {
            SaveMainTexture();
        }
    }

    //贴图合并
    private void SaveMainTexture()
    {
        Debug.Log(" ************ SaveMainTexture ");
        // Once rc is the main texture, the next draw with mat samples the dye painted so far, so
        // new dye builds on the old result.
        Graphics.Blit(renderTex, rc);
        mat.mainTexture = rc;
    }

    //更新颜色和进度条
    void ChangeColor(Color _color)
    {
        // Resetting both values to -2 makes the next real hit count as a rise; the result is drawn
        // once with the new color and saved before the new gradient grows.
        progress = -2;
        mLastProgress = -2;
        mat.SetColor("_Color", _color);
        mat.SetFloat("_Progress", progress);
        PaintRenderCanvas();
        SaveMainTexture();
    }

    void DelayChangeSaved()
    {
        isSaved = false;
    }

    void PaintRenderCanvas()
    {
        // The current pose is baked each time and also given to the collider, so later raycasts
        // hit the pose that was just painted.
        meshRenderer.BakeMesh(frameMesh);
        mClothMeshCollider.sharedMesh = frameMesh;
        RenderTexture oriTex = RenderTexture.active;
        RenderTexture.active = renderTex;
        mat.SetPass(0);
        Graphics.DrawMeshNow(frameMesh, Matrix4x4.identity);
        meshRenderer.material.mainTexture = renderTex;

        // The previously active render texture is restored so other rendering is not redirected.
        RenderTexture.active = oriTex;
    }


    protected void ChangeProgress(int vatId, RaycastHit hitInfo)
    {
        // The color restarts when a different vat is hit, or when the same vat's color has changed
        // since its last hit.
        if (lastVatId != vatId)
        {
            lastVatId = vatId;
            Debug.Log(" ************ ChangeColor ");
            ChangeColor(mPaintVatList[vatId - 1].MVatColor);
            lastVatColor = mPaintVatList[vatId - 1].MVatColor;
        }
        else if (lastVatColor != mPaintVatList[vatId - 1].MVatColor)
        {
            lastVatId = vatId;
            Debug.Log(" ************ ChangeColor ");
            ChangeColor(mPaintVatList[vatId - 1].MVatColor);
            lastVatColor = mPaintVatList[vatId - 1].MVatColor;
        }

        //执行回调委托
        if (RayCastEvent != null)
            RayCastEvent(mPaintVatList[vatId - 1]);

        Vector3 hitpos = hitInfo.point;
        // The local height of the hit is scaled by the cloth's local y scale; a local y of 0.4
        // with scale 2 gives 0.8, which repaints if the previous maximum was 0.5 and is ignored if
        // it was 0.9.
        progress = mCloth.transform.InverseTransformPoint(hitpos).y * mCloth.transform.localScale.y;

        if (mLastProgress < progress)
        {
            mLastProgress = progress;
            mat.SetFloat("_Progress", progress);
            PaintRenderCanvas();
            isSaved = true;
        }
    }

    public void Init()
    {
        //                 renderTexture需要在内存中生成一块能够和IDE底层交互的内存区
        renderTex = RenderTexture.GetTemporary(1024, 1024, 24, RenderTextureFormat.ARGB32);
        RenderTexture.active = renderTex;
        //初始化清理渲染图为白色
        GL.Clear(true, true, new Color(1, 1, 1, 1));

        // The cloth's second child must carry both the SkinnedMeshRenderer and the MeshCollider.
        meshRenderer = mCloth.transform.GetChild(1).GetComponent<SkinnedMeshRenderer>();
        pixelMat = new Material(BakePixelExpandShader);
        frameMesh = new Mesh();
        mClothMeshCollider = mCloth.transform.GetChild(1).GetComponent<MeshCollider>();
    }

    //保存另外图层
    public void SaveOtherLayer()
    {
        SaveMainTexture();
        //保存另外图层
        Graphics.Blit(rc, precolorRT);
        Graphics.Blit(rc, textureRT);
    }

    public void ResetMat()
    {
        // Needs at least two vats in the list; clearing lastVatId makes the next hit run
        // ChangeColor again.
        mPaintVatList[0].isRaycast = true;
        mPaintVatList[1].isRaycast = true;
        lastVatId = -1;

        mat.SetColor("_Color", Color.white);
        mat.SetFloat("_Progress", -2);
    }

    public void OnTriggerExitEvent(int vatId)
    {
        Debug.Log(" *****  OnTriggerExitEvent");
        SaveMainTexture();
    }

    public void ReleaseFun()
    {
        // The texture came from GetTemporary in Init, so it is handed back with ReleaseTemporary.
        RenderTexture.ReleaseTemporary(renderTex);
        if (pixelMat != null)
            DestroyImmediate(pixelMat);
        if (frameMesh != null)
            DestroyImmediate(frameMesh);
    }
}
