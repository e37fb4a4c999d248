/*
 * Each test runs one Lua chunk through GameTest.Lua and compares a single string that the chunk
 * builds, so any drift in the bound engine types shows up as a difference in that text. Results
 * are turned into text with tostring and joined with spaces or bars, which makes nil, booleans and
 * vector formatting part of what is checked. The coroutine test is the exception: it hands a
 * WaitForSeconds made in Lua to a C# coroutine and watches a flag across simulated steps.
 */
using System.Collections;
using TORVILOR;
using UnityEngine;
using Xunit;

// From Lua, run in XLuaManager's LuaEnv: Vector3's wrapper, WaitForSeconds, WebCamDevice, reflection.
public class LuaGlueTests : GameTest
{
    /// <summary>
    /// OrthoNormalize gives both vectors back as results and also changes n and t, so four vectors
    /// are added: n=(0,2,0) becomes (0,1,0), and t=(1,1,0) loses its part along n to become
    /// (1,0,0). Set, Scale and Normalize change v and u in place. w[0], w[1] and w[2] map to x, y
    /// and z, so w ends as (7,5,6).
    /// </summary>
    [Fact]
    public void Vector3FromLua()
    {
        Host.Step(0.1f); // SmoothDamp without a deltaTime takes Time.deltaTime
        // With a=(1,2,3) and b=(4,5,0): a+b=(5,7,3), a/2=(0.5,1,1.5), Dot=4+10=14 and Lerp at 0.5
        // is (2.5,3.5,1.5). SmoothDamp returns the velocity as a second result and also writes it
        // into the Lua vector passed in, so vel4 prints the same 22.97 as v4. p6 passes the 0.1
        // step explicitly and must match p4. maxSpeed 1 holds p5 to 0.09.
        Assert.Equal("(0.00, 0.00, 0.00) (4.00, 5.00, 0.00) (5.00, 7.00, 3.00) (-3.00, -3.00, 3.00) (2.00, 4.00, 6.00) (2.00, 4.00, 6.00) " +
            "(0.50, 1.00, 1.50) (-1.00, -2.00, -3.00) true false | (2.50, 3.50, 1.50) (0.71, 0.71, 0.00) (3.00, 0.00, 0.00) | " +
            "(1.50, 0.00, 0.00) (22.97, 0.00, 0.00) (22.97, 0.00, 0.00) (1.50, 0.00, 0.00) (22.97, 0.00, 0.00) true (0.09, 0.00, 0.00) (0.85, 0.00, 0.00) | " +
            "(0.00, 1.00, 0.00) (1.00, 0.00, 0.00) (0.00, 1.00, 0.00) (1.00, 0.00, 0.00) | 90.0 -90.0 5.0 (0.00, 0.00, 1.00) 14.0 " +
            "(2.00, 0.00, 0.00) (2.00, 0.00, 0.00) (1.00, 1.00, 0.00) (0.60, 0.80, 0.00) (1.00, 2.00, 0.00) (4.00, 5.00, 3.00) " +
            "(4.00, 10.00, 0.00) (0.00, 0.00, 1.00) | (4.00, 6.00, 8.00) (0.00, 0.60, 0.80) true false (4.000, 6.000, 8.000) | " +
            "1.0 2.0 3.0 14.0 5.0 (0.00, 0.60, 0.80) (0.00, 1.00, 0.00) 7.0 (7.00, 5.00, 6.00)", Lua(@"
local V = CS.UnityEngine.Vector3
local a, b, r = V(1, 2, 3), V(4, 5), {}
local function add(...) for i = 1, select('#', ...) do r[#r + 1] = tostring((select(i, ...))) end end
add(V(), b, a + b, a - b, a * 2, 2 * a, a / 2, -a, a == V(1, 2, 3), a == b, '|')
add(V.Lerp(a, b, 0.5), V.Slerp(V.right, V.up, 0.5), V.MoveTowards(V(), V(10, 0, 0), 3), '|')
local vel4, vel5, vel6 = V(1, 0, 0), V(1, 0, 0), V(1, 0, 0)
local p4, v4 = V.SmoothDamp(V(), V(10, 0, 0), vel4, 0.3)
local p6, v6 = V.SmoothDamp(V(), V(10, 0, 0), vel6, 0.3, math.huge, 0.1)
local p5 = V.SmoothDamp(V(), V(10, 0, 0), vel5, 0.3, 1)
add(p4, v4, vel4, p6, v6, p4 == p6 and vel4 == vel6, p5, vel5, '|')
local n, t = V(0, 2, 0), V(1, 1, 0)
add(V.OrthoNormalize(n, t)) add(n, t, '|')
add(V.Angle(V.right, V.up), V.SignedAngle(V.right, V.up, V.back), V.Distance(V(), V(3, 4, 0)), V.Cross(V.right, V.up), V.Dot(a, b))
add(V.Project(V(2, 3, 0), V.right), V.ProjectOnPlane(V(2, 3, 0), V.up), V.Reflect(V(1, -1, 0), V.up), V.ClampMagnitude(V(3, 4, 0), 1))
add(V.Min(a, b), V.Max(a, b), V.Scale(a, b), V.Normalize(V(0, 0, 9)), '|')
local v, u = V(1, 1, 1), V(0, 3, 4)
v:Set(2, 3, 4) v:Scale(V(2, 2, 2)) u:Normalize()
add(v, u, v:Equals(V(4, 6, 8)), v:Equals(a), v:ToString('F3'), '|')
local w = V(0, 3, 4)
add(a.x, a.y, a.z, a.sqrMagnitude, w.magnitude, w.normalized, V.up)
w.x = 7 w[1] = 5 w.z = w[1] + 1
add(w[0], w)
return table.concat(r, ' ')"));
    }

    [Fact]
    public void WaitForSecondsFromLuaHoldsACoroutine()
    {
        object wait = Lua("return CS.UnityEngine.WaitForSeconds(1.5)");
        bool resumed = false;
        IEnumerator Routine() { yield return wait; resumed = true; }
        new GameObject("Runner").AddComponent<CoroutineManagerRunner>().StartCoroutine(Routine());
        // The wait is made in Lua but yielded from C#. After 1.4 s the routine has not resumed,
        // and the extra 0.2 s brings the total to 1.6 s, past the 1.5 s asked for.
        Host.Step(1.4f);
        Assert.False(resumed);
        Host.Step(0.2f);
        Assert.True(resumed);
    }

    [Fact]
    public void WebCamDeviceFieldsFromLua()
    {
        // A default WebCamDevice reads as nil for its string and array fields, false for its
        // booleans and 0 for kind, and the device list is empty on this host.
        Assert.Equal("nil false 0 nil false nil 0", Lua(@"local d = CS.UnityEngine.WebCamDevice()
return string.format('%s %s %s %s %s %s %s', d.name, d.isFrontFacing, d.kind, d.depthCameraName, d.isAutoFocusPointSupported,
  d.availableResolutions, CS.UnityEngine.WebCamTexture.devices.Length)"));
    }

    // A vat's ray meets a cloth built from Lua; its event calls a Lua function until it is removed.
    [Fact]
    public void ReflectionReachesScriptsAndEngine()
    {
        // The triangle spans (-1,0), (1,0) and (0,3) in the z=0 plane, so the ray object at
        // (0,1,-2) meets it at (0,1,0). The handler is removed between the two steps, which is why
        // hits stays 1 and the last id seen is the vatId 7. mesh.vertices[2] is (0,3,0) and
        // mesh.triangles[1] is 2 because C# arrays keep 0-based indexes in Lua.
        Assert.Equal("1 7 (0.00, 1.00, 0.00) true | 3 (0.00, 3.00, 0.00) 2 | UpArrow 273", Lua(@"
local UE, V = CS.UnityEngine, CS.UnityEngine.Vector3
local cloth, mesh = UE.GameObject('Cloth', typeof(UE.MeshCollider)), UE.Mesh()
cloth.layer = UE.LayerMask.NameToLayer('Player')
mesh.vertices = {V(-1, 0, 0), V(1, 0, 0), V(0, 3, 0)}
mesh.triangles = {0, 2, 1}
cloth:GetComponent('MeshCollider').sharedMesh = mesh
local vatGo, ray = UE.GameObject('Vat'), UE.GameObject('RayCast')
ray.transform:SetParent(vatGo.transform)
UE.GameObject('Tub', typeof(UE.MeshRenderer)).transform:SetParent(vatGo.transform, false)
ray.transform.position = V(0, 1, -2)
vatGo:AddComponent(typeof(CS.PaintVat))
local vat = UE.GameObject.Find('Vat'):GetComponent(typeof(CS.PaintVat))
vat.mRayCast, vat.vatId = ray.transform, 7
local hits, id, point = 0
local function onHit(i, hit) hits, id, point = hits + 1, i, hit.point end
vat:HitCastEvent('+', onHit)
UE.Host.Step(0.1)
vat:HitCastEvent('-', onHit)
UE.Host.Step(0.1)
return string.format('%s %s %s %s | %s %s %s | %s %s', hits, id, point, vat.vatId == 7 and vatGo:GetComponent('PaintVat') == vat,
  mesh.vertices.Length, mesh.vertices[2], mesh.triangles[1], UE.KeyCode.UpArrow, CS.System.Convert.ToInt32(UE.KeyCode.UpArrow))"));
    }

    // Wrong arguments, a bad index and missing members reach Lua as catchable errors with the wrapper's message.
    [Fact]
    public void ErrorsReachLuaAsCatchableErrors()
    {
        // Each error is cut to its first line before joining. Vector3 indexes accept only 0 to 2,
        // so v[3] and v[-1] fail, and the last entry shows that the failed write left v at
        // (1,2,3).
        Assert.Equal("invalid arguments to UnityEngine.Vector3 constructor!|invalid arguments to UnityEngine.Vector3 constructor!|" +
            "invalid arguments to right hand of * operator, need UnityEngine.Vector3!|invalid arguments to UnityEngine.WaitForSeconds constructor!|" +
            "invalid arguments to UnityEngine.WaitForSeconds constructor!|c# exception:System.IndexOutOfRangeException: Invalid Vector3 index!|" +
            "c# exception:System.IndexOutOfRangeException: Invalid Vector3 index!|UnityEngine.Vector3 has no member 'w'|" +
            "cannot set nope, no such field in UnityEngine.GameObject|UnityEngine.GameObject has no member 'Nope'|(1.00, 2.00, 3.00)", Lua(@"
local V, r = CS.UnityEngine.Vector3, {}
local v = V(1, 2, 3)
local function err(f, ...) local ok, e = pcall(f, ...) r[#r + 1] = ok and 'no error' or tostring(e):match('^[^\n]*') end
err(V, 'a') err(V, 1, 2, 3, 4) err(function() return v * v end)
err(CS.UnityEngine.WaitForSeconds) err(CS.UnityEngine.WaitForSeconds, '1.5')
err(function() return v[3] end) err(function() v[-1] = 0 end) err(function() return v.w end)
err(function() CS.UnityEngine.GameObject('g').nope = 1 end) err(function() CS.UnityEngine.GameObject('g'):Nope() end)
r[#r + 1] = tostring(v)
return table.concat(r, '|')"));
    }
}
