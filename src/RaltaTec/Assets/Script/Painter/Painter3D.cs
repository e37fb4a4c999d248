/*
 * Paints onto a 3D model's textures at the UV point under the mouse or at a UV passed in, using
 * brush shader passes on several render textures and blending them into compTex. drawTex[0] is the
 * base layer, drawTex[1] the second layer and brushTex_alpah the alpha layer; every paint or erase
 * on these ends with BlendAllLayer, so compTex always shows their latest blend. Until StartLayer2
 * sets isStart, each paint or erase copies the base layer over the second layer. A separate mask
 * texture is painted with brushMaskMat. A 20×20 grid of flags tracks how much of the UV square has
 * been painted.
 */
using UnityEngine;

public class Painter3D : MonoBehaviour
{

    public float brushSize;

    public float brushTexSize;
    public Color brushColor;
    public Texture2D mainTex;
    public Texture2D brushTex;
    public RenderTexture brushTex_alpah;
    public RenderTexture[] drawTex;
    public RenderTexture compTex;
    public RenderTexture drawMask;
    public RenderTexture drawDeltaMask;
    public RenderTexture mixTexture2Mask;

    public Material brushMat;
    public Material[] brushMatEraser;
    public Material brushMaskMat;
    public Material complMat;
    public Material compStagMat;
    public Material compLayerMat;
    public Material comp2TextureMat;

    public float stagsScale = 1;

    public bool canDraw = true;

    public int TextureWith = 1024;

    public int TextureHeigth = 1024;
    public int FillTileSpace = 50;
    public float FillRate = 1;
    protected Vector2 mTileLocationSize = new Vector2(0, 0);
    /// <summary>
    /// Marks coverage cells; GetCurrentSignRate divides the marked count by 400, the number of
    /// cells.
    /// </summary>
    protected bool[,] signTab = new bool[20, 20];//填充标记，1为已填充，0为未填充

    private int maskSwitch = 0;

    public PainterModel painterMode = PainterModel.Normal;
    public PainterLayer painterLayer = PainterLayer.PreColor;

    public bool isOpenMask = false;

    public bool isTest;
    public bool isStart = false;

    // Use this for initialization
    void Start()
    {
        ClearAll();
        CreateFilledSign();

    }
    /// <summary>
    /// Resets every target. The base layer and compTex become opaque white, the other paint layers
    /// transparent white, and the mask transparent black.
    /// </summary>
    public void ClearAll()
    {
        for (int i = 0; i < drawTex.Length; i++)
        {
            RenderTexture.active = drawTex[i];
            if (i == 0)
            {
                GL.Clear(true, true, new Color(1, 1, 1, 1));
            }
            else
                GL.Clear(true, true, new Color(1, 1, 1, 0));
        }

        RenderTexture.active = compTex;
        GL.Clear(true, true, new Color(1, 1, 1, 1));

        RenderTexture.active = drawMask;
        GL.Clear(true, true, new Color(0, 0, 0, 0));

        RenderTexture.active = brushTex_alpah;
        GL.Clear(true, true, new Color(1, 1, 1, 0));
    }

    public void Clearstate()
    {
        isStart = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Test input: holding the mouse button only paints once, because Draw clears canDraw;
        // pressing C allows the next stroke.
        if (isTest)
        {
            if (Input.GetKey(KeyCode.C))
            {
                canDraw = true;
            }

            if (Input.GetMouseButton(0))
            {
                Draw();
            }
        }

    }

    public void ChangeLayer(PainterLayer layer)
    {
        painterLayer = layer;
    }

    //开始渲染第二层
    public void StartLayer2()
    {
        // Runs once until Clearstate resets isStart. It seeds the second layer and compTex from
        // the base layer, and later strokes stop overwriting the second layer.
        if (isStart == true)
            return;
        isStart = true;
        Graphics.Blit(drawTex[0], drawTex[1]);
        Graphics.Blit(drawTex[1], compTex);
    }

    //清除模式
    public void IsClear(int num)
    {
        painterMode = (PainterModel)num;
    }

    public void ChangeLayerNum(int num)
    {
        ChangeLayer((PainterLayer)num);
    }

    //判断是否是第几层的颜色   num
    public bool IsPainterLayer(int num)
    {
        return (int)painterLayer == num;
    }

    void Draw()
    {
        RaycastHit hit;
        // Only colliders on the "Player" layer are hit; Unity fills textureCoord only for mesh
        // colliders, so other colliders give a zero UV.
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("Player")))
        {

            Vector2 uv = hit.textureCoord;
            if (canDraw)
            {
                DrawUV(uv);
                canDraw = false;
            }
        }
    }

    public void DrawUV(Vector2 uv)
    {
        //正常画笔模式
        if (painterMode == PainterModel.Normal)
        {
            switch (painterLayer)
            {
                case PainterLayer.PreColor:
                    StartShader(uv);
                    SignUV(uv);
                    break;
                case PainterLayer.SimpleTexture:
                    StartShader(uv);
                    SignUV(uv);
                    break;
                case PainterLayer.AlphaTexture:
                    StartAlphaLayer(uv);
                    SignUV(uv);
                    break;
            }
        }

        //橡皮擦模式
        if (painterMode == PainterModel.Clear)
        {
            switch (painterLayer)
            {
                case PainterLayer.PreColor:
                    // The eraser on the base layer paints white; brushColor stays white after
                    // switching back to normal mode until something sets it again.
                    brushColor = Color.white;
                    StartShader(uv);
                    break;
                case PainterLayer.SimpleTexture:
                case PainterLayer.AlphaTexture:
                    // Erasing on either upper layer clears both the second layer and the alpha
                    // layer at the same UV.
                    ClearLayer2(uv);
                    ClearLayer3(uv);
                    break;
            }
        }

        //如果开启皮肤 则开启蒙版模式
        if (isOpenMask)
            StartMaskShader(uv);
    }
    /// <summary>
    /// 设置shader参数
    /// </summary>
    /// <param name="uv"></param>
    void SetMat(Vector2 uv)
    {
        if (brushMat == null)
            return;
        brushMat.SetVector("_UV", uv);
        brushMat.SetColor("_Color", brushColor);
        brushMat.SetFloat("_Size", brushSize);
        brushMat.SetFloat("_TexScale", brushTexSize);
        brushMat.SetTexture("_BrushTex", brushTex);
        brushMat.SetTexture("_DisTex", mainTex);
    }

    /// <summary>
    /// 开始正常混色模式
    /// </summary>
    /// <param name="uv"></param>
    void StartShader(Vector2 uv)
    {
        SetMat(uv);

        // The layer enum's integer value is used as the drawTex index, so drawTex must have an
        // entry for each layer routed here.
        int layerNum = (int)painterLayer;
        // A temporary is needed because Blit cannot read and write the same render texture; the
        // result is copied back and the temporary released.
        RenderTexture tmp = RenderTexture.GetTemporary(drawTex[layerNum].descriptor);
        Graphics.Blit(drawTex[layerNum], tmp, brushMat, 0);
        Graphics.Blit(tmp, drawTex[layerNum]);
        RenderTexture.ReleaseTemporary(tmp);
        // Keeps the second layer a copy of the base layer until StartLayer2 has run.
        if (isStart == false)
            Graphics.Blit(drawTex[0], drawTex[1]);
        BlendAllLayer();
    }
    /// <summary>
    /// 开始渲染alpha图层
    /// </summary>
    /// <param name="uv"></param>
    void StartAlphaLayer(Vector2 uv)
    {
        SetMat(uv);

        RenderTexture blendTemp = RenderTexture.GetTemporary(brushTex_alpah.descriptor);
        // Pass 1 of the brush material writes into the alpha layer, unlike the pass 0 used for the
        // colour layers.
        Graphics.Blit(brushTex_alpah, blendTemp, brushMat, 1);
        Graphics.Blit(blendTemp, brushTex_alpah);
        RenderTexture.ReleaseTemporary(blendTemp);


        BlendAllLayer();

    }
    /// <summary>
    /// 融合所有图层
    /// </summary>
    void BlendAllLayer()
    {
        complMat.SetTexture("_Layer2", drawTex[1]);
        complMat.SetTexture("_Layer3", brushTex_alpah);
        // Pass 0 of the composite material blends the base layer (as source), the second layer and
        // the alpha layer into compTex.
        Graphics.Blit(drawTex[0], compTex, complMat, 0);
    }
    /// <summary>
    /// 混入一张动态渲染贴图
    /// </summary>
    /// <param name="render"></param>
    void MergeDyLayer(RenderTexture render)
    {
        complMat.SetTexture("_Layer2", drawTex[1]);
        complMat.SetTexture("_Layer3", brushTex_alpah);
        complMat.SetTexture("_Layer4", render);
        // Pass 1 adds a fourth input (_Layer4) on top of the three layers; the result is only
        // written to compTex.
        Graphics.Blit(drawTex[0], compTex, complMat, 1);
    }
    /// <summary>
    /// 融入一张静态图片贴图
    /// </summary>
    public void MergeTexture(Texture2D texture)
    {
        complMat.SetTexture("_Layer2", drawTex[1]);
        complMat.SetTexture("_Layer3", brushTex_alpah);
        complMat.SetTexture("_Layer4", texture);
        Graphics.Blit(drawTex[0], compTex, complMat, 1);

        //这里是绘制了一次完成的颜色，过渡到正常的笔刷图层，后续完成的绘制都会在这个图层上面再渲染
        Graphics.Blit(compTex, drawTex[0]);
        Graphics.Blit(compTex, drawTex[1]);
    }

    /// <summary>
    /// 清除第一层
    /// </summary>
    /// <param name="uv"></param>
    void ClearLayer1(Vector2 uv)
    {
        brushMat.SetVector("_UV", uv);
        brushMat.SetColor("_Color", brushColor);
        brushMat.SetFloat("_Size", brushSize);
        brushMat.SetFloat("_TexScale", brushTexSize);
        brushMat.SetTexture("_BrushTex", brushTex);
        brushMat.SetTexture("_DistTex", drawTex[0]);
        Graphics.Blit(mainTex, drawTex[0], brushMatEraser[0]);

        if (isStart == false)
            Graphics.Blit(drawTex[0], drawTex[1]);
        complMat.SetTexture("_Layer2", drawTex[1]);
        complMat.SetTexture("_Layer3", brushTex_alpah);
        Graphics.Blit(drawTex[0], compTex, complMat);
    }
    /// <summary>
    /// 清除第二层
    /// </summary>
    /// <param name="uv"></param>
    void ClearLayer2(Vector2 uv)
    {
        brushMatEraser[1].SetVector("_UV", uv);
        brushMatEraser[1].SetColor("_Color", brushColor);
        brushMatEraser[1].SetFloat("_Size", brushSize);
        brushMatEraser[1].SetTexture("_BrushTex", brushTex);
        // The eraser receives the base layer as _DisTex.
        brushMatEraser[1].SetTexture("_DisTex", drawTex[0]);
        RenderTexture tmp = RenderTexture.GetTemporary(drawTex[1].descriptor);
        Graphics.Blit(drawTex[1], tmp, brushMatEraser[1], 0);
        Graphics.Blit(tmp, drawTex[1]);
        RenderTexture.ReleaseTemporary(tmp);
        if (isStart == false)
            Graphics.Blit(drawTex[0], drawTex[1]);
        BlendAllLayer();
    }
    /// <summary>
    /// 清除第三层
    /// </summary>
    /// <param name="uv"></param>
    public void ClearLayer3(Vector2 uv)
    {
        brushMatEraser[2].SetVector("_UV", uv);
        brushMatEraser[2].SetColor("_Color", brushColor);
        brushMatEraser[2].SetFloat("_Size", brushSize);
        brushMatEraser[2].SetTexture("_BrushTex", brushTex);
        RenderTexture tmp = RenderTexture.GetTemporary(brushTex_alpah.descriptor);
        Graphics.Blit(brushTex_alpah, tmp, brushMatEraser[2], 0);
        Graphics.Blit(tmp, brushTex_alpah);
        RenderTexture.ReleaseTemporary(tmp);
        if (isStart == false)
            Graphics.Blit(drawTex[0], drawTex[1]);
        BlendAllLayer();
    }

    /// <summary>
    /// 清除蒙版
    /// </summary>
    /// <param name="uv"></param>
    public void ClearMask(Vector2 uv)
    {
        // The switch stays at 0 after this call, so later mask strokes from DrawUV also use switch
        // 0 until it is set again.
        SetMaskShaderSwitch(0);
        StartMaskShader(uv);
    }

    /// <summary>
    /// 开始蒙版绘制模式
    /// </summary>
    /// <param name="uv"></param>
    void StartMaskShader(Vector2 uv)
    {
        brushMaskMat.SetFloat("_Size", brushSize);
        brushMaskMat.SetVector("_UV", uv);
        brushMaskMat.SetTexture("_BrushTex", brushTex);
        RenderTexture tmp = RenderTexture.GetTemporary(drawMask.descriptor);
        Graphics.Blit(drawMask, tmp, brushMaskMat, 0);
        Graphics.Blit(tmp, drawMask);
        RenderTexture.ReleaseTemporary(tmp);
    }

    public void SetMaskShaderSwitch(int flag)
    {
        maskSwitch = flag;
        // The int flag is passed to the shader as a float.
        brushMaskMat.SetFloat("_Switch", flag);
    }

    //设置为镂空模式
    public void SetAlpahcutoffTexture(bool flag)
    {
        painterLayer = PainterLayer.AlphaTexture;
    }

    //对外暴露的混入方法
    public void MergeRender(RenderTexture render)
    {
        MergeDyLayer(render);
    }

    /// <summary>
    /// 遮罩混入
    /// </summary>
    /// <param name="mask"></param>
    public void MergeMaskLayer(Texture2D mask)
    {
        // compTex is copied to a buffer first because it is both the source and the destination of
        // the mask blend.
        RenderTexture bufferTexture = RenderTexture.GetTemporary(compTex.descriptor);
        Graphics.Blit(compTex, bufferTexture);
        compLayerMat.SetTexture("_LayerMask", mask);
        compLayerMat.SetTexture("_LayerBottom", drawTex[0]);
        Graphics.Blit(bufferTexture, compTex, compLayerMat, 0);
        RenderTexture.ReleaseTemporary(bufferTexture);
    }

    public RenderTexture Blend2Texture_Mask(Texture2D mask)
    {
        // mixTexture2Mask is cleared to transparent white before each blend.
        RenderTexture.active = mixTexture2Mask;
        GL.Clear(true, true, new Color(1, 1, 1, 0));
        RenderTexture bufferTexture = RenderTexture.GetTemporary(compTex.descriptor);
        Graphics.Blit(compTex, bufferTexture);
        comp2TextureMat.SetTexture("_LayerMask", mask);
        Graphics.Blit(bufferTexture, mixTexture2Mask, comp2TextureMat, 0);
        RenderTexture.ReleaseTemporary(bufferTexture);
        // The same render texture is returned on every call, so a caller keeping it sees its
        // contents replaced on the next call.
        return mixTexture2Mask;
    }
    private int mFillNumU;	//填充区块列数
    private int mFillNumV;	//填充区块行数
    protected bool[] mFillSign;
    protected int mCurFillCount;

    //创建填充区域信息
    protected void CreateFilledSign()
    {
        // Integer division sets the grid size. With the defaults, 1024 / 50 = 20 columns and 20
        // rows, so each cell spans 1/20 = 0.05 in UV.
        mFillNumU = TextureWith / FillTileSpace;
        mFillNumV = TextureHeigth / FillTileSpace;

        mFillSign = new bool[mFillNumU * mFillNumV];
        for (int i = 0; i < mFillSign.Length; i++)
        {
            mFillSign[i] = false;
        }

        mTileLocationSize = new Vector2(1f / mFillNumU, 1f / mFillNumV);

        signTab = new bool[20, 20];
        for (int u = 0; u < 20; u++)
        {
            for (int v = 0; v < 20; v++)
            {
                signTab[u, v] = false;
            }
        }
    }

    protected void SignUV(Vector2 uv)
    {
        // Example with a 0.05 cell: uv (0.33, 0.5) gives u = 6 and v = 10, marking cells 4–8 by
        // 8–12, 25 cells. uv.x = 1.0 gives u = 20, which is clamped to the range 18–19.
        int u = (int)(uv.x / mTileLocationSize.x);
        int v = (int)(uv.y / mTileLocationSize.y);

        int sx = Mathf.Clamp(u - 2, 0, 19);
        int ex = Mathf.Clamp(u + 2, 0, 19);
        int sy = Mathf.Clamp(v - 2, 0, 19);
        int ey = Mathf.Clamp(v + 2, 0, 19);
        for (int mx = sx; mx <= ex; mx++)
        {
            for (int my = sy; my <= ey; my++)
            {
                if (signTab[mx, my])
                    continue;
                signTab[mx, my] = true;
                mCurFillCount++;
            }
        }

    }

    //得到当前的填充百分比
    public float GetCurrentSignRate()
    {
        // Example: 100 marked cells give 100 / 400 = 0.25.
        return mCurFillCount * 1f / 400;
    }
    public void ResetSignRate()
    {
        // Clears every coverage flag and the count. mFillSign and the grid sizes are left
        // unchanged.
        signTab = new bool[20, 20];
        for (int u = 0; u < 20; u++)
        {
            for (int v = 0; v < 20; v++)
            {
                signTab[u, v] = false;
            }
        }
        mCurFillCount = 0;
    }
}
