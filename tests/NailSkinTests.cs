/*
 * The tests drive ShapeMaskController and Skin2SkeletonUtil from Lua, either through
 * Runner.RunLine "lua ..." lines or through GameTest.Lua, and then inspect the resulting objects
 * from C#. The nail tests rely on Lua globals that persist in the LuaEnv between calls: G, c and
 * the finish counter n are set by StartNail, so StartNail must run before RunMove or any line that
 * uses c. On each frame, RunMove lets ProgressRises check the progress and records when each of
 * the first five points reaches its goal.
 */
using System;
using System.Linq;
using TORVILOR;
using UnityEngine;
using Xunit;

// The nail shape morph (ShapeMaskController) and re-skinning onto a skeleton (Skin2SkeletonUtil), through their scenes.
public class NailSkinTests : GameTest
{
    /// <summary>
    /// This prefix binds the Lua globals G and c. The reset test prepends it again before Init, so
    /// that c is looked up afresh.
    /// </summary>
    const string Find = "lua G = CS.UnityEngine.GameObject.Find; c = G('ShapeMask'):GetComponent(typeof(CS.ShapeMaskController)); ";

    static ShapeMaskData Data(string name) => GameObject.Find(name).GetComponent<ShapeMaskData>();
    static void Near(Vector3 a, Vector3 b) => Assert.True((a - b).magnitude < 1e-4f, a + " != " + b);

    // Builds the nail scene, runs Init(true) and counts finish callbacks in Lua's n.
    static ShapeMaskController StartNail()
    {
        NailScene.Build(new string[0]);
        Runner.RunLine(Find + "c:Init(true); n = 0; c:OnMoveFinishCallback('+', function() n = n + 1 end)");
        return GameObject.Find("ShapeMask").GetComponent<ShapeMaskController>();
    }

    // Frames until the finish callback; gives when each vertex of the bottom row reached its goal and when it finished.
    static float RunMove(ShapeMaskController c, Func<int, Vector3> goal, Action everyFrame, float[] arrived)
    {
        ShapeMaskData o = Data("Origin");
        for (int f = 0; f < 300; f++)
        {
            Runner.RunFrames(1);
            everyFrame?.Invoke();
            for (int i = 0; i < 5; i++)
                if (arrived[i] == 0 && (Vector2)o.pos[i] == (Vector2)goal(i)) arrived[i] = Time.time;
            // n is the Lua counter that the finish callback registered in StartNail increments.
            if (Convert.ToInt32(Lua("return n")) > 0) return Time.time;
        }
        throw new Exception("no finish callback");
    }

    // Checks each frame that the progress starts at 0 and never falls or passes 1; last[0] holds the latest reading.
    static Action ProgressRises(ShapeMaskController c, float[] last) => () =>
    {
        float p = c.GetProgressPercentage();
        // last[0] starts at -1, so the first reading must be exactly 0. After that, each reading
        // must lie between the previous one and 1.
        Assert.InRange(p, Math.Max(last[0], 0f), last[0] < 0f ? 0f : 1f);
        last[0] = p;
    };

    [Fact]
    public void NailInitsThenSweepsLeftToRightToTargetAndFinishesOnceASecondLater()
    {
        ShapeMaskController c = StartNail();
        ShapeMaskData o = Data("Origin"), t = Data("Target");
        Assert.Equal(15, o.pos.Count);
        Assert.Equal(new Vector3(-1f, -0.5f, 0f), o.vert[0]);
        Near(new Vector3(1f, 0.495f, -0.002f), o.pos[0]);
        Near(new Vector3(3f, 1.495f, -0.002f), o.oriPos[14]);
        Near(new Vector3(1f, 0.8f, 0f), t.pos[0]);
        // The bottom row runs from x=1 at index 0 to x=3 at index 4, and these are the points
        // RunMove watches.
        Assert.Equal((1f, 3f, 0f, 4f), (o.minPos.x, o.maxPos.x, o.minPosIndex.x, o.maxPosIndex.x));

        Runner.RunLine("lua c:StartMove(true)");
        var arrived = new float[5];
        float[] last = { -1f };
        float finished = RunMove(c, i => t.pos[i], ProgressRises(c, last), arrived);
        for (int i = 1; i < 5; i++) Assert.True(arrived[i] > arrived[i - 1], "left to right");
        Assert.Equal(1f, last[0]);
        // The callback comes about one second after the rightmost point arrives; the range 0.99 to
        // 1.05 allows for frame steps.
        Assert.InRange(finished - arrived[4], 0.99f, 1.05f);
        Assert.False(c.isActive);
        // The mesh holds the target point in Origin's local space, and the collider shares the
        // same mesh object.
        Near(o.transform.InverseTransformPoint(t.pos[4]), o.meshFilter.mesh.vertices[4]);
        Assert.Same(o.meshFilter.mesh, o.GetComponent<MeshCollider>().sharedMesh);
        Runner.RunFor(2f);
        Assert.Equal(1, Convert.ToInt32(Lua("return n")));
    }

    [Fact]
    public void NailJumpsToTargetAndOriginThenMorphsBackRightToLeftWithProgressRisingToOne()
    {
        ShapeMaskController c = StartNail();
        ShapeMaskData o = Data("Origin"), t = Data("Target");
        Runner.RunLine("lua c:SetToTargetPos()");
        for (int i = 0; i < 15; i++) Near(t.pos[i], o.pos[i]);
        Near(o.transform.InverseTransformPoint(t.pos[14]), o.meshFilter.mesh.vertices[14]);
        Runner.RunLine("lua c:SetToOriginPos()");
        for (int i = 0; i < 15; i++) Near(o.oriPos[i], o.pos[i]);
        Near(new Vector3(1f, 0.5f, 0f), o.meshFilter.mesh.vertices[14]);

        Runner.RunLine("lua c:SetToTargetPos(); c:StartMove(false)");
        float[] last = { -1f };
        var arrived = new float[5];
        RunMove(c, i => o.oriPos[i], ProgressRises(c, last), arrived);
        // On the way back from the target the arrival order reverses: index 4 reaches its origin
        // point first and index 0 arrives last.
        for (int i = 1; i < 5; i++) Assert.True(arrived[i] < arrived[i - 1], "right to left");
        Assert.Equal(1f, last[0]);
        for (int i = 0; i < 15; i++) Near(o.oriPos[i], o.pos[i]);
        Assert.False(c.isActive);
    }

    [Fact]
    public void NailResetClearsStateAndGivesFreshDataThatInitFillsAgain()
    {
        ShapeMaskController c = StartNail();
        ShapeMaskData o = Data("Origin"), t = Data("Target");
        Mesh mesh = o.meshFilter.sharedMesh;
        Runner.RunLine("lua c:StartMove(true)");
        Runner.RunLine("lua c:ResetState()");
        Assert.False(c.isInit || c.isActive);
        Assert.Equal(0f, c.GetProgressPercentage());
        // The old components and the mesh compare equal to null, as Unity's == does for destroyed
        // objects, while new uninitialized Data components take their place.
        Assert.True(o == null && t == null && mesh == null);
        ShapeMaskData o2 = Data("Origin"), t2 = Data("Target");
        Assert.False(o2 == null || t2 == null || o2.initialized || t2.initialized);
        Runner.RunFor(1f);
        // After a second, Init runs again with a freshly bound c. It must rebuild all 15 points
        // without any Lua error or failed action in the output.
        Runner.RunLine(Find + "c:Init(true)");
        Assert.Equal(15, Data("Origin").pos.Count);
        Assert.False(Output.Contains("Lua error") || Output.Contains("action failed"), Output);
    }

    // The renderer's bones, root, spring collider and spring bone are the skeleton's; FixTransform is cleared.
    static void OnSkeleton(SkinnedMeshRenderer r)
    {
        // Skip(1) drops the Skeleton object itself and leaves its descendants in hierarchy order.
        // Indexes 0, 2 and 3 are the root bone, the spring bone and the spring collider.
        Transform[] sk = GameObject.Find("Skeleton").GetComponentsInChildren<Transform>().Skip(1).ToArray();
        Assert.Equal(sk, r.bones);
        Assert.Same(sk[0], r.rootBone);
        SpringSkeleton s = r.GetComponent<SpringSkeleton>();
        Assert.Same(sk[3], s.SpringColliders[0].transform);
        Assert.Same(sk[2], s.SpringBones[0].transform);
        Assert.Null(s.SpringBones[0].FixTransform);
    }

    [Fact]
    public void SkinPutsTheRendererOnTheSkeletonsBonesDroppingOneItLacks()
    {
        SkinScene.Build(new string[0]);
        SkinnedMeshRenderer body = GameObject.Find("Skin").GetComponentInChildren<SkinnedMeshRenderer>();
        Assert.Equal(5, body.bones.Length);
        Lua("r = CS.Skin2SkeletonUtil.Skin2Skeleton(CS.UnityEngine.GameObject.Find('Skin'), CS.UnityEngine.GameObject.Find('Skeleton').transform)");
        Assert.Same(body, Lua("return r"));
        OnSkeleton(body);
        Assert.Same(GameObject.Find("Role").transform, body.transform.parent);
        Assert.NotNull(GameObject.Find("Skin"));
        // The Skin object can still be found right after the call and is gone only once a frame
        // has run.
        Runner.RunFrames(1);
        Assert.Null(GameObject.Find("Skin"));
    }

    [Fact]
    public void SkinManyMovesEveryRendererUnderOneNewObject()
    {
        SkinScene.Build(new string[0]);
        SkinnedMeshRenderer[] smr = GameObject.Find("SkinMany").GetComponentsInChildren<SkinnedMeshRenderer>();
        Runner.RunLine("lua o = CS.Skin2SkeletonUtil.Skin2SkeletonMoreThanOne(CS.UnityEngine.GameObject.Find('SkinMany'), CS.UnityEngine.GameObject.Find('Skeleton').transform)");
        var o = (GameObject)Lua("return o");
        Assert.Same(GameObject.Find("Role").transform, o.transform.parent);
        // Both renderers end up under the one returned object, which itself sits under Role, and
        // SkinMany is already gone when RunLine returns.
        Assert.Equal(2, smr.Length);
        foreach (SkinnedMeshRenderer r in smr)
        {
            Assert.Same(o.transform, r.transform.parent);
            OnSkeleton(r);
        }
        Assert.Null(GameObject.Find("SkinMany"));
    }
}
