/*
 * Runs Lua through the xLua bridge to call extension methods on Unity, DOTween and Spine types,
 * and to pass Lua functions to C# as delegates. Get<T> puts a Lua function in the global f and
 * reads it back typed from the LuaEnv, which is how C# receives a delegate. Spine() builds a
 * one-slot skeleton with red and blue skins in memory so skin and attachment calls can be
 * observed. Tweens are advanced with Runner.RunFor and sampled halfway and after their end.
 */
using System;
using ContainerCoreMain;
using DG.Tweening.Core;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;
using XLua;

// From Lua: the extension methods InternalGlobals.cs maps, and Lua functions as C# delegates through the bridge.
public class ExtensionDelegateTests : GameTest
{
    // The Lua function of code as a T, as C# asks the LuaEnv for it.
    static T Get<T>(string code)
    {
        // Assigning to a global lets the typed Get below convert the same function.
        Lua("f = " + code);
        return XLuaManager.Instance.GetLuaEnv().Global.Get<T>("f");
    }

    static SkeletonGraphic Spine()
    {
        SkeletonData data = new SkeletonData();
        // One slot whose setup attachment is named hat, so skins can swap what that slot shows.
        data.Slots.Add(new SlotData(0, "hat") { AttachmentName = "hat" });
        foreach (string name in new[] { "red", "blue" })
        {
            Skin skin = new Skin(name);
            skin.AddAttachment(0, "hat", new RegionAttachment(name + " hat"));
            data.Skins.Add(skin);
        }
        SkeletonGraphic sg = new GameObject("Spine").AddComponent<SkeletonGraphic>();
        sg.Skeleton = new Skeleton(data);
        sg.Skeleton.SetSkin("red");
        return sg;
    }

    [Fact]
    public void ExtensionMethodsFromLuaFindCutFitReskinAndTween()
    {
        Transform child = new GameObject("Child").transform;
        child.SetParent(new GameObject("Root").transform);
        SkeletonGraphic sg = Spine();
        // Clearing the slot shows ChangeSkin puts the new skin's attachment in place.
        sg.Skeleton.Slots[0].Attachment = null;
        AudioSource audio = new GameObject("Audio").AddComponent<AudioSource>();
        Light light = new GameObject("Light").AddComponent<Light>();
        // Starting black lets the halfway green channel of the DOColor tween read about 0.5.
        light.color = Color.black;
        Lua(@"local UE = CS.UnityEngine; local Find = UE.GameObject.Find
found = CS.ContainerCoreMain.Extensions.FindByHierarchyPath('Root/Child')
tex = UE.Texture2D(4, 2); for x = 0, 3 do for y = 0, 1 do tex:SetPixel(x, y, x < 2 and UE.Color.red or UE.Color.blue) end end
local list = CS.System.Collections.Generic.List(UE.Object)(); list:Add(Find('Root')); list:Add(tex)
arr = list:ToTextureArray()
part = tex:CreateTextureFromAtlas(UE.Rect(2, 0, 2, 2), 4, 4)
fit = tex:BestFit(100, 100, 10, true)
Find('Spine'):GetComponent(typeof(CS.Spine.Unity.SkeletonGraphic)):ChangeSkin('blue')
Find('Audio'):GetComponent(typeof(UE.AudioSource)):DOFade(0, 1)
Find('Light'):GetComponent(typeof(UE.Light)):DOColor(UE.Color.white, 1)
mixer = UE.Audio.AudioMixer(); mixer:DOSetFloat('a', 10, 1); mixer:DOSetFloat('b', 10, 1)
counts = {mixer:DOPause(), mixer:DOPause(), mixer:DOPlay(), 0}
local mesh, skel = CS.Spine.MeshAttachment('m'), Find('Spine'):GetComponent(typeof(CS.Spine.Unity.SkeletonGraphic)).Skeleton
local function hat() local a = skel.Slots[0].Attachment; return a and a.Name or 'none' end
weighted = tostring(mesh:IsWeighted()); mesh.Bones = {0, 1}; weighted = weighted .. ' ' .. tostring(mesh:IsWeighted())
local timeline = CS.Spine.AttachmentTimeline(2, 0); timeline:SetFrame(0, 0.5, nil); timeline:SetFrame(1, 1, 'hat')
local hide = CS.Spine.Animation('hide', {timeline}, 2)
hide:PoseSkeleton(skel, 0.25, false); poses = hat(); hide:PoseSkeleton(skel, 0.75, false); poses = poses .. ', ' .. hat()
hide:PoseSkeleton(skel, 1.5, false); poses = poses .. ', ' .. hat(); hide:PoseSkeleton(skel, 2.6, true); poses = poses .. ', ' .. hat()
hide:SetKeyedItemsToSetupPose(skel); poses = poses .. ', ' .. hat()");
        Assert.Same(child, Lua("return found"));
        Texture2D[] arr = (Texture2D[])Lua("return arr");
        // The list held a GameObject and a texture; only the Texture2D is kept.
        Assert.Same(Lua("return tex"), Assert.Single(arr));
        Texture2D part = (Texture2D)Lua("return part");
        // Rect (2, 0, 2, 2) is the blue right half, scaled up to 4 x 4.
        Assert.Equal((4, 4, Color.blue, Color.blue), (part.width, part.height, part.GetPixel(0, 0), part.GetPixel(3, 3)));
        // 4 x 2 in 100 x 100 with padding 10 fits 80 x 80 as 80 x 40; centred, y = 10 + (80 - 40)
        // / 2 = 30.
        Assert.Equal(new Rect(10, 30, 80, 40), (Rect)Lua("return fit"));
        Assert.Equal(("blue", "blue hat"), (sg.Skeleton.Skin.Name, sg.Skeleton.Slots[0].Attachment.Name));
        // Timeline keys: nothing at 0.5, hat at 1. Poses at 0.25 (before any key, unchanged), 0.75
        // (none), 1.5 (blue hat), 2.6 looped to 0.6 (none), then setup pose.
        Assert.Equal(("false true", "blue hat, none, blue hat, none, blue hat"), (Lua("return weighted"), Lua("return poses")));
        Runner.RunFor(0.5f);
        Assert.InRange(audio.volume, 0.45f, 0.55f);
        Assert.InRange(light.color.g, 0.45f, 0.55f);
        // The mixer has two float tweens: the first pause hits 2, the second finds none playing
        // (0), play resumes 2, kill removes 2.
        Assert.Equal("2 0 2 2", Lua("counts[4] = mixer:DOKill(); return table.concat(counts, ' ')"));
        Runner.RunFor(0.6f);
        Assert.Equal((0f, Color.white), (audio.volume, light.color));
        float a;
        // The mixer tween to 10 over 1 s was killed at 0.5 s, so the value stays near 5.
        Assert.True(((AudioMixer)Lua("return mixer")).GetFloat("a", out a) && a > 4f && a < 6f, "killed halfway: " + a);
    }

    [Fact]
    public void PathNotFoundGivesNull()
    {
        new GameObject("Child").transform.SetParent(new GameObject("Root").transform);
        // A leading slash is accepted.
        Assert.NotNull("/Root/Child".FindByHierarchyPath());
        foreach (string path in new[] { "Root/Nobody", "Nobody/Child", "Root/Child/Deeper", "", null })
            Assert.Null(path.FindByHierarchyPath());
    }

    [Fact]
    public void BestFitKeepsAspectOnTallTexturesCentredOrNot()
    {
        // 100 x 200 into 90 x 90 after padding 5 keeps aspect as 45 x 90, placed at the padding
        // corner.
        Assert.Equal(new Rect(5, 5, 45, 90), new Texture2D(100, 200).BestFit(100, 100, 5, false));
        // No padding, centred: 50 x 100 at x = (100 - 50) / 2 = 25.
        Assert.Equal(new Rect(25, 0, 50, 100), new Texture2D(100, 200).BestFit(100, 100, 0, true));
    }

    [Fact]
    public void LuaFunctionsAsCallbacksFromLua()
    {
        new GameObject("Button").AddComponent<Button>();
        Lua(@"local UE = CS.UnityEngine; clicks, v = 0, 0
UE.GameObject.Find('Button'):GetComponent(typeof(UE.UI.Button)).onClick:AddListener(function() clicks = clicks + 1 end)
CS.DG.Tweening.DOTween.To(function() return v end, function(x) v = x end, 10, 1)
CS.WJUtils.ShowMessageBox('T', 'M', function(action, result) answer = action .. result end)");
        GameObject.Find("Button").GetComponent<Button>().onClick.Invoke();
        Runner.RunFor(1.1f);
        // One click, the DOTween setter reaching 10, and the message box callback's arguments
        // joined.
        Assert.Equal("1 10 7O", Lua("return clicks .. ' ' .. math.floor(v + 0.5) .. ' ' .. answer"));
    }

    // Each kind of bridged signature gets its arguments and gives back its value; a type the bridge lacks is refused.
    [Fact]
    public void BridgedSignaturesPassArgumentsAndReturnValues()
    {
        Assert.True(Get<Func<bool>>("function() return true end")());
        Assert.Equal(Color.red, Get<DOGetter<Color>>("function() return CS.UnityEngine.Color.red end")());
        Assert.Equal("x", Get<ScrollItemTemplate.Tem>("function(a, b) return {key = a .. b} end")("x", "").key);
        // got = 1 + 2 + 3 = 6.
        Get<ED_1Param<Vector3>>("function(p) got = p.x + p.y + p.z end")(new Vector3(1, 2, 3));
        // got = 6 + 4 + 0.5 = 10.5.
        Get<PaintVat.HitCastDelegate>("function(id, hit) got = got + id + hit.point.y end")(4, new RaycastHit { point = new Vector3(0, 0.5f, 0) });
        // got = 10.5 + 1000 + 100 = 1110.5; the string append below gives 1110.5!.
        Get<Action<LuaTable, bool>>("function(t, b) got = got + t.n + (b and 100 or 0) end")((LuaTable)Lua("return {n = 1000}"), true);
        Get<UnityEngine.Events.UnityAction<string>>("function(s) got = got .. s end")("!");
        Assert.Equal("1110.5!", Lua("return got"));
        // Func<string, int> has no bridge, so the conversion throws.
        Assert.Throws<InvalidCastException>(() => Get<Func<string, int>>("function(s) return #s end"));
        // A Predicate<int> cannot be made from a Lua function and the error names CSharpCallLua.
        LuaException e = Assert.Throws<LuaException>(() => Lua("CS.System.Collections.Generic.List(CS.System.Predicate(CS.System.Int32))():Add(function() end)"));
        Assert.Contains("CSharpCallLua", e.Message);
    }
}
