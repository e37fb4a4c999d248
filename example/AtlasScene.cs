using AssetBundleBrowser.AssetBundlePacker;
using UnityEngine;
using UnityEngine.U2D;

// The `atlas` scene, atlas sprites by name: the GDPR atlas's placeholder with sprites "agree", "refuse" and "close", for UGUIAtlas.GetSprite from Lua.
public static class AtlasScene
{
    public static void Build(string[] args)
    {
        SpriteAtlas atlas = new SpriteAtlas();
        foreach (string name in new[] { "agree", "refuse", "close" })
        {
            Sprite s = Sprite.Create(new Texture2D(4, 4) { name = name }, new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
            s.name = name;
            atlas.Add(s);
        }
        ResourcesManager.Add("Arts/UIAtlas/GDPR.spriteatlas", atlas);
        Runner.RunFrames(1);
    }
}
