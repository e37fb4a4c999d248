using AssetBundleBrowser.AssetBundlePacker;
using UnityEngine;

public class UGUIAtlas : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public enum AtlasType
    {
        Game,
    }
    /// <summary>
    /// 获取AB对应的图集
    /// </summary>
    /// <param name="type">图集类型</param>
    public static Sprite GetSprite(AtlasType type, string name)
    {
        string path = "Arts/UIAtlas/GDPR.spriteatlas";
        UnityEngine.U2D.SpriteAtlas atlas = ResourcesManager.LoadByRelativePath(typeof(UnityEngine.U2D.SpriteAtlas), path) as UnityEngine.U2D.SpriteAtlas;

        if (atlas != null)
            return atlas.GetSprite(name);

        Debug.LogError("not find gdpr atlas");
        return null;
    }
}
