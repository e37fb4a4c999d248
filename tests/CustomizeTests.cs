/*
 * Drives the customize scene by script lines (keys, mouse, sliders, clicks, drags, waits, Lua) and
 * checks the painter, the dress changer, the item config and the atlas lookup. Each test rebuilds
 * the scene through Scene(), which also binds the Lua global P to the scene's Painter3D so later
 * Lua lines can reach it. Most assertions read state straight off the components after Run() has
 * stepped the runner. Paint coverage is checked through GetCurrentSignRate, a fraction of 400
 * tiles, so a full 5x5 stroke reads as 25/400.
 */
using AssetBundleBrowser.AssetBundlePacker;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The customize scene's Painter3D, TexChanger, SizeChanger, TestChangeDress, ScrollItemTemplate, and UGUIAtlas.
public class CustomizeTests : GameTest
{
    /// <summary>
    /// Looked up on each access, so it always reads the component of the scene built most recently.
    /// </summary>
    static Painter3D P => GameObject.Find("Painter").GetComponent<Painter3D>();
    static TestChangeDress Dress => GameObject.Find("ChangeDress").GetComponent<TestChangeDress>();

    /// <summary>
    /// Runs the lines in order, each through the runner, so a key line followed by a mouse line
    /// acts as one held key plus one click.
    /// </summary>
    static void Run(params string[] lines)
    {
        foreach (string line in lines) Runner.RunLine(line);
    }

    static void Scene()
    {
        CustomizeScene.Build(new string[0]);
        // Must follow Build: the Lua global P is needed by the Lua lines and the Lua() reads in
        // the tests below.
        Run("lua P = CS.UnityEngine.GameObject.Find('Painter'):GetComponent(typeof(CS.Painter3D))");
    }

    [Fact]
    public void CAndTheMousePaintOneStrokeWhereTheRayMeetsTheModel()
    {
        Scene();
        // With C held, the ray at 512,384 meets the model at UV (0.5, 0.5) and one full 5x5 stroke
        // marks 25 of 400 tiles.
        Run("key C", "mouse 512 384");
        Assert.Equal(new Vector4(0.5f, 0.5f, 0f, 0f), P.brushMat.GetVector("_UV"));
        Assert.Equal(25 / 400f, System.Convert.ToDouble(Lua("return P:GetCurrentSignRate()")), 5);
        // Without C the mouse does not paint, so the brush UV stays at the previous stroke.
        Run("mouse 400 300");
        Assert.Equal(new Vector4(0.5f, 0.5f, 0f, 0f), P.brushMat.GetVector("_UV"));
        // A new C press lets the stroke through, and the ray at 400,300 lands at UV x of about
        // 0.079 on this model.
        Run("key C", "mouse 400 300");
        Assert.Equal(0.079f, P.brushMat.GetVector("_UV").x, 3);
    }

    [Fact]
    public void ATextureIconSetsTheTextureLayerAndClearTheEraser()
    {
        Scene();
        Transform icons = GameObject.Find("Textures").transform;
        Assert.Equal(10, icons.childCount);
        Assert.Equal("icon_texture_08(Clone)", GameObject.Find("Texture_08").GetComponent<Image>().sprite.name);
        // Turning the mask switch on first lets the test see that a texture click keeps it at 1
        // and that clear turns it back to 0.
        P.SetMaskShaderSwitch(1);
        Run("click Texture_02");
        // The texture click sets the layer, mode, main texture and started flag together; all are
        // read in one Lua string.
        Assert.Equal("AlphaTexture Normal texture_02 true", Lua("return tostring(P.painterLayer) .. ' ' .. tostring(P.painterMode) .. ' ' .. P.mainTex.name .. ' ' .. tostring(P.isStart)"));
        // Assert.Same shows the painter holds the very asset the resource manager returns for that
        // path, not a copy.
        Assert.Same(ResourcesManager.LoadByRelativePath("Arts/Textures/texture_02.png"), P.mainTex);
        Assert.Equal(Color.white, P.brushColor);
        Assert.Equal(1f, P.brushMaskMat.GetFloat("_Switch"));
        // Clear drops the texture and switches to the eraser mode, but the layer stays
        // AlphaTexture.
        Run("click clear");
        Assert.Null(P.mainTex);
        Assert.Equal(PainterModel.Clear, P.painterMode);
        Assert.Equal(PainterLayer.AlphaTexture, P.painterLayer);
        Assert.Equal(0f, P.brushMaskMat.GetFloat("_Switch"));
    }

    [Fact]
    public void SlidersButtonsAndDragCustomizeThePainterAndTheRole()
    {
        Scene();
        // The role's material is fetched before the sliders so the same instance can be checked
        // after each change.
        Material m = GameObject.Find("Model_05(Clone)").GetComponentInChildren<SkinnedMeshRenderer>().material;
        Run("slider BrushSize 0.3", "slider BrushTexSize 2", "slider Gloss 0.7", "slider Metallic 0.4");
        Assert.Equal(0.3f, P.brushSize);
        Assert.Equal(2f, P.brushTexSize);
        Assert.Equal(0.7f, m.GetFloat("_Glossiness"));
        Assert.Equal(0.4f, m.GetFloat("_Metallic"));
        Text label = GameObject.Find("GlossButton").GetComponentInChildren<Text>();
        // First click turns specular gloss off: the keyword goes and the Gloss slider object is
        // still found.
        Run("click GlossButton");
        Assert.Equal("高光(OFF)", label.text);
        Assert.False(m.IsKeywordEnabled("_SPECGLOSSMAP"));
        Assert.NotNull(GameObject.Find("Gloss"));
        // Second click turns it back on with the Gloss texture, and the Gloss object is no longer
        // found by name.
        Run("click GlossButton");
        Assert.Equal("高光(ON)", label.text);
        Assert.True(m.IsKeywordEnabled("_SPECGLOSSMAP"));
        Assert.Equal("Gloss", m.GetTexture("_SpecGlossMap").name);
        Assert.Null(GameObject.Find("Gloss"));
        // Paints red into layer 0 and the mask so the clear-all button has something to reset.
        Run("click Texture_01", "lua P.drawTex[0].color = CS.UnityEngine.Color.red; P.drawMask.color = CS.UnityEngine.Color.red");
        Assert.True(P.isStart);
        Run("click ClearAllButton");
        Assert.False(P.isStart);
        Assert.Equal(Color.white, P.drawTex[0].color);
        // After clear-all layer 0 is opaque white while layer 1 is transparent white and the mask
        // is fully clear.
        Assert.Equal(new Color(1, 1, 1, 0), P.drawTex[1].color);
        Assert.Equal(Color.clear, P.drawMask.color);
        Run("drag 100");
        // A yaw of -10 degrees reads back as 350 because eulerAngles lies in 0 to 360.
        Assert.Equal(350f, GameObject.Find("Role").transform.eulerAngles.y, 2);
    }

    [Fact]
    public void UpLoadsThePreviousModelWithItsColliderLaterAndLocksForAWhile()
    {
        Scene();
        // The scene starts on Model_05, so UpArrow loads Model_04 as the only child of the hanger.
        Run("key UpArrow");
        GameObject d = Dress.defaultDress;
        Assert.Equal("Model_04(Clone)", d.name);
        Assert.Same(GameObject.Find("Hanger").transform, d.transform.parent);
        Assert.Equal(1, d.transform.parent.childCount);
        // Sliders now act on the newly loaded model's material.
        Run("slider Gloss 0.7");
        Assert.Equal(0.7f, d.GetComponentInChildren<SkinnedMeshRenderer>().material.GetFloat("_Glossiness"));
        Assert.Equal(8, d.transform.GetChild(0).gameObject.layer);
        // The mesh collider is not there right after loading; it is added a moment later.
        Assert.Null(d.GetComponentInChildren<MeshCollider>());
        // The second UpArrow falls inside the lock, so after 0.4 s the key is still Model_04 and
        // the collider has been added.
        Run("key UpArrow", "wait 0.4");
        Assert.Equal("Model_04", Dress.dressKey);
        // The collider's mesh has 4 vertices, so it is a separate mesh, not the skinned one.
        Assert.Equal(4, d.GetComponentInChildren<MeshCollider>().sharedMesh.vertexCount);
        // At 0.8 s in total the lock is over and UpArrow moves on to Model_03.
        Run("wait 0.4", "key UpArrow");
        Assert.Equal("Model_03", Dress.dressKey);
    }

    [Fact]
    public void TheItemConfigGivesItemsByKeyAndByType()
    {
        Scene();
        Run("lua S = CS.UnityEngine.GameObject.Find('ItemTemplate'):GetComponent(typeof(CS.ScrollItemTemplate))");
        // An unknown key gives nil rather than raising.
        Assert.Equal("Texture_03 TextureIcon icon_texture_03 Textures/texture_03 false nil", Lua("local i = S:ScrollTem('Texture_03'); return i.key .. ' ' .. i.Type .. ' ' .. i.Icon .. ' ' .. i.ResName .. ' ' .. tostring(i.IsLocked) .. ' ' .. tostring(S:ScrollTem('Nope'))"));
        // 28 models and 8 textures are configured; an unknown type gives an empty dictionary, not
        // nil.
        Assert.Equal("28 Models/Model_28 8 0", Lua("local d = S:ScrollDic('Model'); return d.Count .. ' ' .. d:get_Item('Model_28').ResName .. ' ' .. S:ScrollDic('Texture').Count .. ' ' .. S:ScrollDic('Nope').Count"));
    }

    [Fact]
    public void GetSpriteFindsTheGdprSpriteOrLogs()
    {
        // Uses the atlas scene, not the customize scene.
        AtlasScene.Build(new string[0]);
        const string get = "return CS.UGUIAtlas.GetSprite(CS.UGUIAtlas.AtlasType.Game, '{0}')";
        Assert.Equal("agree(Clone)", ((Sprite)Lua(string.Format(get, "agree"))).name);
        Assert.Null(Lua(string.Format(get, "missing")));
        // A missing sprite name returns null without the atlas error; that log line only appears
        // when the atlas itself cannot be loaded.
        Assert.DoesNotContain("not find gdpr atlas", Output);
        // Clearing loaded resources removes the atlas, so the next lookup fails and logs the
        // error.
        ResourcesManager.Clear();
        Assert.Null(Lua(string.Format(get, "agree")));
        Assert.Contains("Error: not find gdpr atlas", Output);
    }

    // 5x5 tiles round the stroke's tile, clamped at the edges; a tile counts once.
    [Fact]
    public void StrokesMarkTilesClampedAtTheEdgesOnce()
    {
        // With 400 tiles the counts trace as a 20 by 20 grid.
        Scene();
        Painter3D p = P;
        // UV (0, 0) is tile (0, 0); clamping leaves columns and rows 0 to 2, so 3 x 3 = 9 tiles.
        p.DrawUV(Vector2.zero);
        Assert.Equal(9 / 400f, p.GetCurrentSignRate());
        // Tile (10, 10) covers 8 to 12 each way, 25 tiles none of which were marked, so 9 + 25 =
        // 34.
        p.DrawUV(new Vector2(0.5f, 0.5f));
        Assert.Equal(34 / 400f, p.GetCurrentSignRate());
        // x 0.99 is column 19, clamped to 17 to 19; 3 x 5 = 15 new tiles, giving 49.
        p.DrawUV(new Vector2(0.99f, 0.5f));
        Assert.Equal(49 / 400f, p.GetCurrentSignRate());
        // 0.52 and 0.54 fall in tile (10, 10) again, so every tile is already marked and the rate
        // stays 49.
        p.DrawUV(new Vector2(0.52f, 0.54f));
        Assert.Equal(49 / 400f, p.GetCurrentSignRate());
        // Reset clears the marks, so the same centre stroke counts its 25 tiles again.
        p.ResetSignRate();
        Assert.Equal(0f, p.GetCurrentSignRate());
        p.DrawUV(new Vector2(0.5f, 0.5f));
        Assert.Equal(25 / 400f, p.GetCurrentSignRate());
    }

    // Normal strokes on the colour layers copy layer 1 into layer 2 before isStart, the alpha layer does not; Clear paints white or erases, unmarked.
    [Fact]
    public void DrawUVFollowsTheLayerAndMode()
    {
        Scene();
        Painter3D p = P;
        Vector2 uv = new Vector2(0.25f, 0.75f);
        // Each pass resets the marks, layer 1's colour and the brush UV so each layer is checked
        // on its own.
        foreach (PainterLayer layer in new[] { PainterLayer.PreColor, PainterLayer.SimpleTexture, PainterLayer.AlphaTexture })
        {
            p.ResetSignRate();
            p.drawTex[1].color = Color.clear;
            p.brushMat.SetVector("_UV", Vector4.zero);
            p.ChangeLayer(layer);
            p.DrawUV(uv);
            Assert.Equal((Vector4)uv, p.brushMat.GetVector("_UV"));
            // Colour layers copy layer 1 (white) into layer 2; the alpha layer leaves it clear.
            Assert.Equal(layer == PainterLayer.AlphaTexture ? Color.clear : Color.white, p.drawTex[1].color);
            Assert.Equal(25 / 400f, p.GetCurrentSignRate());
        }
        p.ResetSignRate();
        // From here the painter is in Clear mode.
        p.IsClear(1);
        p.brushColor = Color.red;
        p.ChangeLayerNum(0);
        p.DrawUV(new Vector2(0.5f, 0.5f));
        // On layer 0 the Clear stroke forces the brush colour to white and draws with brushMat,
        // leaving eraser 2 untouched.
        Assert.Equal(Color.white, p.brushColor);
        Assert.Equal(new Vector4(0.5f, 0.5f, 0f, 0f), p.brushMat.GetVector("_UV"));
        Assert.Equal(Vector4.zero, p.brushMatEraser[2].GetVector("_UV"));
        // On layer 2 the stroke goes to erasers 1 and 2, while brushMat keeps the previous UV.
        p.ChangeLayerNum(2);
        p.DrawUV(uv);
        Assert.Equal((Vector4)uv, p.brushMatEraser[1].GetVector("_UV"));
        Assert.Equal((Vector4)uv, p.brushMatEraser[2].GetVector("_UV"));
        Assert.Equal(new Vector4(0.5f, 0.5f, 0f, 0f), p.brushMat.GetVector("_UV"));
        // Clear strokes mark no tiles, so the rate stays at 0 after the reset.
        Assert.Equal(0f, p.GetCurrentSignRate());
        Assert.Equal(Vector4.zero, p.brushMaskMat.GetVector("_UV"));
        // The mask brush only gets a UV once isOpenMask is set.
        p.isOpenMask = true;
        p.DrawUV(new Vector2(0.1f, 0.2f));
        Assert.Equal(new Vector4(0.1f, 0.2f, 0f, 0f), p.brushMaskMat.GetVector("_UV"));
    }

    [Fact]
    public void MergesFromLuaReachTheirTextures()
    {
        Scene();
        // MergeTexture copies layer 0's colour into compTex and layer 1, and binds its argument as
        // _Layer4.
        Run("lua P.drawTex[0].color = CS.UnityEngine.Color.red; T = CS.UnityEngine.Texture2D(2, 2); P:MergeTexture(T)");
        Assert.Equal(Color.red, P.compTex.color);
        Assert.Equal(Color.red, P.drawTex[1].color);
        Assert.Same(Lua("return T"), P.complMat.GetTexture("_Layer4"));
        Assert.Same(P.brushTex_alpah, P.complMat.GetTexture("_Layer3"));
        // MergeRender rebinds _Layer4 to the render texture; MergeMaskLayer feeds the mask and
        // layer 0 to compLayerMat.
        Run("lua R = CS.UnityEngine.RenderTexture(8, 8, 0); P:MergeRender(R); P:MergeMaskLayer(T)");
        Assert.Same(Lua("return R"), P.complMat.GetTexture("_Layer4"));
        Assert.Same(P.brushTex_alpah, P.complMat.GetTexture("_Layer3"));
        Assert.Same(Lua("return T"), P.compLayerMat.GetTexture("_LayerMask"));
        Assert.Same(P.drawTex[0], P.compLayerMat.GetTexture("_LayerBottom"));
        // Green on compTex shows Blend2Texture_Mask fills its returned texture from compTex.
        P.compTex.color = Color.green;
        Assert.Same(P.mixTexture2Mask, Lua("return P:Blend2Texture_Mask(T)"));
        Assert.Equal(Color.green, P.mixTexture2Mask.color);
        Assert.Same(Lua("return T"), P.comp2TextureMat.GetTexture("_LayerMask"));
    }

    [Fact]
    public void DressKeysWrapAround()
    {
        Scene();
        // From Model_01, UpArrow wraps to the last model, Model_28.
        Run("lua CS.UnityEngine.GameObject.Find('ChangeDress'):GetComponent(typeof(CS.TestChangeDress)).dressKey = 'Model_01'", "key UpArrow");
        Assert.Equal("Model_28(Clone)", Dress.defaultDress.name);
        // 0.8 s passes the lock; DownArrow from Model_28 wraps back to Model_01.
        Run("wait 0.8", "key DownArrow");
        Assert.Equal("Model_01", Dress.dressKey);
        Assert.Equal("Model_01(Clone)", Dress.defaultDress.name);
    }
}
