/*
 * Drives the dip-dye scene by moving the cloth with Lua and the spread scene by waiting, then
 * checks materials, render textures and log output. Start() builds the scene and binds the Lua
 * globals dip and v1 (the first vat) that later Lua lines use. The tests show progress as one
 * minus the cloth's height while it is in a vat: y 0.5 gives 0.5 and y 0.2 gives 0.8. Progress
 * only rises while the same vat holds, and a colour change or another vat restarts it.
 */
using UnityEngine;
using Xunit;

// TestDipDye with PaintVat, and TestDisseminated, in the example's scenes driven as a user would.
public class DipDyeTests : GameTest
{
    static TestDipDye Dip => GameObject.Find("DipDye").GetComponent<TestDipDye>();
    /// <summary>
    /// The cloth's second child carries the painted canvas material.
    /// </summary>
    static Material Canvas => GameObject.Find("Cloth").transform.GetChild(1).GetComponent<SkinnedMeshRenderer>().material;

    /// <summary>
    /// Moving the cloth through Lua is what sets off the vat triggers and raycasts.
    /// </summary>
    static void Move(string x, string y) => Runner.RunLine("lua CS.UnityEngine.GameObject.Find('Cloth').transform.position = CS.UnityEngine.Vector3(" + x + ", " + y + ", 0)");

    static void Start()
    {
        DipDyeScene.Build(new string[0]);
        Runner.RunLine("lua dip = CS.UnityEngine.GameObject.Find('DipDye'):GetComponent(typeof(CS.TestDipDye)); v1 = dip.mPaintVatList[0]");
    }

    [Fact]
    public void DippingIntoAVatDyesTheClothAndSavesIt()
    {
        Start();
        // The Lua handler records which vat was hit so the C# side can read it back.
        Runner.RunLine("lua dip.RayCastEvent = function(v) hitBy = v.name end");
        Move("0", "0.5");
        TestDipDye dip = Dip;
        Assert.Equal(1, dip.lastVatId);
        Assert.Equal(Color.red, dip.lastVatColor);
        Assert.Equal(Color.red, dip.mat.GetColor("_Color"));
        // Cloth at y 0.5 gives progress 1 - 0.5 = 0.5.
        Assert.Equal(0.5f, dip.mat.GetFloat("_Progress"), 4);
        RenderTexture canvas = (RenderTexture)Canvas.mainTexture;
        Assert.True(canvas.drawCount > 0);
        Assert.Same(dip.rc, dip.mat.mainTexture);
        Assert.Equal(Color.white, dip.rc.color);
        Assert.Equal("Vat1", Lua("return hitBy"));
        // The log text is matched exactly as the vat writes it.
        Assert.Contains("PaintVat OnTriggerEntet   ClothMesh", Output);
        Runner.RunLine("lua dip:SaveOtherLayer()");
        Assert.Equal(Color.white, dip.precolorRT.color);
        Assert.Equal(Color.white, dip.textureRT.color);
        // After release the canvas render texture is no longer created.
        Runner.RunLine("lua dip:ReleaseFun()");
        Assert.False(canvas.IsCreated());
    }

    // Same vat keeps its colour; the same vat with a new colour and then the other vat switch it, each restarting progress.
    [Fact]
    public void ColourFollowsTheVatLastHit()
    {
        Start();
        Move("0", "0.5");
        // Staying in the same vat for 0.5 s does not change colour again.
        Runner.RunLine("wait 0.5");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output, "ChangeColor"));
        // A new colour on the same vat updates the material at once.
        Runner.RunLine("lua v1.MVatColor = CS.UnityEngine.Color.green");
        Assert.Equal(Color.green, Dip.mat.GetColor("_Color"));
        Assert.Equal(Color.green, Dip.lastVatColor);
        Assert.Equal(1, Dip.lastVatId);
        Move("4", "0.7");
        Assert.Equal(2, Dip.lastVatId);
        Assert.Equal(Color.blue, Dip.mat.GetColor("_Color"));
        // Vat 2 at y 0.7 restarts progress at 1 - 0.7 = 0.3, below the earlier 0.5.
        Assert.Equal(0.3f, Dip.mat.GetFloat("_Progress"), 4);
        // Three colour changes in all: first dip, the green change and the switch to vat 2.
        Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(Output, "ChangeColor").Count);
    }

    [Fact]
    public void ProgressOnlyRises()
    {
        Start();
        Move("0", "0.5");
        Move("0", "0.2");
        // y 0.2 gives 0.8, higher than 0.5, so it is taken.
        Assert.Equal(0.8f, Dip.mat.GetFloat("_Progress"), 4);
        int drawn = ((RenderTexture)Canvas.mainTexture).drawCount;
        // y 0.6 would give 0.4, lower than 0.8, so progress holds and nothing is drawn.
        Move("0", "0.6");
        Assert.Equal(0.8f, Dip.mat.GetFloat("_Progress"), 4);
        Assert.Equal(0.8f, Dip.mLastProgress, 4);
        Assert.Equal(drawn, ((RenderTexture)Canvas.mainTexture).drawCount);
    }

    // Entering and leaving a vat call its events, leaving and key A save; ResetMat re-arms the rays and clears colour and progress.
    [Fact]
    public void TriggersSaveAndResetRearms()
    {
        Start();
        PaintVat vat = Dip.mPaintVatList[0];
        string seen = "";
        vat.OnTriggerEnterEvent = g => seen += "in " + g.name + ";";
        vat.OnTriggerExitEvent = g => seen += "out " + g.name + ";";
        Move("0", "0.5");
        // Clearing the texture lets the next check show that leaving the vat assigned rc again.
        Dip.mat.mainTexture = null;
        Move("0", "3");
        Assert.Equal("in ClothMesh;out ClothMesh;", seen);
        Assert.Contains("OnTriggerExitEvent", Output);
        Assert.Same(Dip.rc, Dip.mat.mainTexture);
        Dip.mat.mainTexture = null;
        Runner.RunLine("key A");
        Assert.Same(Dip.rc, Dip.mat.mainTexture);
        // Turns both vats' rays off first so the check shows ResetMat turns them back on.
        Runner.RunLine("lua v1.isRaycast = false; dip.mPaintVatList[1].isRaycast = false; dip:ResetMat()");
        Assert.True(vat.isRaycast && Dip.mPaintVatList[1].isRaycast);
        Assert.Equal(-1, Dip.lastVatId);
        Assert.Equal(Color.white, Dip.mat.GetColor("_Color"));
        // Reset progress is -2, below any value a dip can give.
        Assert.Equal(-2f, Dip.mat.GetFloat("_Progress"));
    }

    [Fact]
    public void SpreadBakesEachFrameAndSavesOnA()
    {
        SpreadScene.Build(new string[0]);
        GameObject go = GameObject.Find("Spread");
        TestDisseminated spread = go.GetComponent<TestDisseminated>();
        RenderTexture canvas = (RenderTexture)go.GetComponent<SkinnedMeshRenderer>().material.mainTexture;
        int drawn = canvas.drawCount;
        Runner.RunLine("wait 0.5");
        // Fifteen more draws in 0.5 s.
        Assert.Equal(drawn + 15, canvas.drawCount);
        Mesh baked = go.GetComponent<MeshCollider>().sharedMesh;
        // The collider gets a baked mesh, not the renderer's shared mesh.
        Assert.NotSame(go.GetComponent<SkinnedMeshRenderer>().sharedMesh, baked);
        Assert.Equal(4, baked.vertexCount);
        Runner.RunLine("wait 0.1");
        // Compared with == because a destroyed Unity object is still a non-null reference; Unity's
        // == reports it as null.
        Assert.True(baked == null);
        Assert.Null(spread.mat.mainTexture);
        spread.rc.color = Color.red;
        Runner.RunLine("key A");
        Assert.Same(spread.rc, spread.mat.mainTexture);
        // Key A assigns rc back and fills it from the canvas.
        Assert.Equal(canvas.color, spread.rc.color);
    }
}
