/*
 * Builds a row of texture buttons from the "Texture" scroll data and applies the chosen texture to
 * the painter. Start clones defaultImage once for each entry, sets each clone's icon from a sprite
 * atlas named by the entry's type, and wires every button, cleanImage included, to ClickImage.
 * ClickImage either clears the painter or loads the texture that the clicked image's name points
 * to in dic.
 */
using UnityEngine;
using UnityEngine.UI;
using AssetBundleBrowser.AssetBundlePacker;
using System.Collections.Generic;

public class TexChanger : MonoBehaviour
{
    public Painter3D painter;
    public Texture2D defualt;
    public bool[] fxset;
    public Image defaultImage;
    public Image cleanImage;

    protected Dictionary<string, ScrollItemInfo> dic;

    void Start()
    {
        ScrollItemTemplate Tem = FindObjectOfType<ScrollItemTemplate>();
        dic = Tem.ScrollDic("Texture");

        //材质数量
        List<Image> imgList = new List<Image>();
        imgList.Add(cleanImage);
        // Keys must run Texture_01 to Texture_NN with no gaps; for example, i = 3 gives
        // "Texture_03", and a missing key throws.
        for (int i = 1; i <= dic.Count; i++)
        {
            ScrollItemInfo val = dic["Texture_"+ i.ToString().PadLeft(2,'0')];
            Image cImg = GameObject.Instantiate<Image>(defaultImage);
            cImg.transform.SetParent(defaultImage.transform.parent);
            imgList.Add(cImg);
            cImg.sprite = GetAtlasByType(val.Type).GetSprite(val.Icon);
            // The key is stored as the name so ClickImage can find this entry in dic again.
            cImg.name = val.key;
            cImg.gameObject.SetActive(true);
        }

        for (int i = 0; i < imgList.Count; i++)
        {
            Image item = imgList[i];
            Button itemBtn = item.GetComponent<Button>();
            if (itemBtn == null)
            {
                itemBtn = item.gameObject.AddComponent<Button>();
            }
            // item is declared inside the loop, so each listener keeps its own image.
            itemBtn.onClick.AddListener(() =>
            {

                ClickImage(item);
            });
        }

    }


    private void ClickImage(Image item)
    {   
        // Any image not named "clear" is looked up in dic, so cleanImage must carry this exact
        // name.
        if (item.name == "clear")
        {
            painter.SetAlpahcutoffTexture(false);
            painter.mainTex = null;
            painter.painterMode = PainterModel.Clear;
            //清理遮罩
            painter.SetMaskShaderSwitch(0);
        }
        else
        {
            painter.StartLayer2();
            painter.ChangeLayerNum(2);
            painter.brushColor = Color.white;
            painter.mainTex = ResourcesManager.LoadByRelativePath("Arts/" + dic[item.name].ResName + ".png") as Texture2D;
            painter.IsClear(0);
        }
    }

    private UnityEngine.U2D.SpriteAtlas GetAtlasByType(string type)
    {
        // Each call loads the atlas by path again; nothing is cached here.
        return ResourcesManager.LoadByRelativePath("Arts/UIAtlas/" + type + ".spriteatlas") as UnityEngine.U2D.SpriteAtlas;
    }

}
