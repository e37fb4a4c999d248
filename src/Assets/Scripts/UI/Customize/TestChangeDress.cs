/*
 * Loads a dress model by key under the hanger, moves it to the Player layer, gives its renderer to
 * the SizeChanger, and half a second later adds a MeshCollider baked from its mesh. Up and down
 * arrows step the key through Model_01 to Model_28 with wraparound. A 0.8 second lockout keeps
 * keys ignored until the previous load's collider bake has run. Delays are made with DOTween
 * sequences that run only a callback.
 */
using UnityEngine;
using DG.Tweening;
using AssetBundleBrowser.AssetBundlePacker;

public class TestChangeDress : MonoBehaviour 
{
    public string dressKey;
    public GameObject defaultDress;
    public GameObject hanger;
    public SizeChanger sizeChange;

    private bool canClick = true;
    private ScrollItemTemplate Tem;
    /// <summary>
    /// Keeps the baked collider mesh so the next load can destroy it, since a Mesh made with new is
    /// not freed along with its GameObject.
    /// </summary>
    private Mesh colliderMesh;

    void Start () {
        
        Tem = FindObjectOfType<ScrollItemTemplate>();

        // A model is loaded at start only when defaultDress is set, and that object is then
        // replaced by the model for dressKey.
        if (defaultDress)
            LoadModel(dressKey);
    }

    /// <summary>
    /// 加载模型
    /// </summary>
    private void LoadModel(string key)
    {
        Destroy(defaultDress);
        if (colliderMesh)
            Destroy(colliderMesh);
        // The prefab path is "Arts/" plus the item's ResName plus ".prefab".
        defaultDress = InstantiatePrefab("Arts/" + Tem.ScrollTem(key).ResName, hanger);

        ChangeLayer(defaultDress, "Player");
        DelayAction(0.5f, () =>
        {
            // The callback reads defaultDress when it fires; the 0.8 second key lockout is longer
            // than this delay, so it fires before another load replaces that object.
            AddMeshCollider(defaultDress);
        });

        sizeChange.roleRender = defaultDress.GetComponentInChildren<SkinnedMeshRenderer>();
    }

    private GameObject InstantiatePrefab(string prefabFullPath, GameObject parent)
    {
        return Instantiate(ResourcesManager.LoadByRelativePath(prefabFullPath + ".prefab"), parent.transform) as GameObject;
    }

    /// <summary>
    /// 修改模型子物体的layer
    /// </summary>
    private void ChangeLayer(GameObject obj, string layer)
    {
        Transform tra = obj.transform;
        tra.gameObject.layer = LayerMask.NameToLayer(layer);
        for (int i = 0; i < tra.childCount; i++)
        {
            if (tra.GetChild(i))
                ChangeLayer(tra.GetChild(i).gameObject, layer);
        }
    }

    /// <summary>
    /// 添加碰撞
    /// </summary>
    private void AddMeshCollider(GameObject obj)
    {
        SkinnedMeshRenderer meshRenderer = obj.GetComponentInChildren<SkinnedMeshRenderer>();
        MeshCollider mc = meshRenderer.gameObject.AddComponent<MeshCollider>();
        Mesh cMh = new Mesh();
        // BakeMesh takes a snapshot of the current pose, so the collider keeps that shape and does
        // not follow later animation.
        meshRenderer.BakeMesh(cMh);
        mc.sharedMesh = cMh;
        colliderMesh = cMh;
    }

    void LateUpdate()
    {
        if (!canClick)
        {
            return;
        }

        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // The key needs exactly one number after '_', or int.Parse throws; "Model_05" gives 4
            // and "Model_04", and "Model_01" gives 0, which wraps to 28.
            int i = int.Parse(dressKey.Split('_')[1]) - 1;
            if (i <= 0)
                i = 28;
            dressKey = "Model_" + i.ToString().PadLeft(2, '0');
            
            LoadModel(dressKey);

            canClick = false;
            DelayAction(0.8f, () =>
            {
                canClick = true;
            });
            // Returning here keeps both arrows pressed in one frame from loading twice.
            return;
        }

        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            // "Model_28" gives 29, which wraps to 1 and produces "Model_01".
            int i = int.Parse(dressKey.Split('_')[1]) + 1;
            if (i > 28)
                i = 1;
            dressKey = "Model_" + i.ToString().PadLeft(2, '0');
            
            LoadModel(dressKey);
            
            canClick = false;
            DelayAction(0.8f, () =>
            {
                canClick = true;
            });
        }
    }

    /// <summary>
    /// DOTween延迟方法
    /// </summary>
    /// <param name="delaytime">延迟时间</param>
    /// <param name="callback">代理回调委托</param>
    private void DelayAction(float delaytime, ED_Void callback = null)
    {
        // A DOTween sequence starts playing by default, so the delay and then the callback run
        // without an explicit Play.
        Sequence sq = DOTween.Sequence();
        sq.SetDelay(delaytime);
        sq.AppendCallback(() =>
        {
            if (callback != null) callback();
        });
    }
}
