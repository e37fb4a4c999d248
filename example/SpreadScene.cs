using UnityEngine;

// The `spread` scene: "Spread", an object with TestDisseminated, its SkinnedMeshRenderer, MeshCollider, material and rc.
public static class SpreadScene
{
    public static void Build(string[] args)
    {
        SkinnedMeshRenderer smr = DipDyeScene.Skinned("Spread", "Body");
        smr.gameObject.SetActive(false);
        TestDisseminated spread = smr.gameObject.AddComponent<TestDisseminated>();
        spread.mat = new Material(Shader.Find("Custom/Disseminated")) { name = "Spread" };
        spread.rc = DipDyeScene.RT("rc");
        smr.gameObject.SetActive(true);
        Runner.RunFrames(1);
    }
}
