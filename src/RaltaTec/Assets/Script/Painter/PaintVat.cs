/*
 * Connects a paint vat to outside listeners. Trigger enters and exits of other colliders are
 * passed to optional callbacks, and an exit also reports this vat's vatId. While isRaycast is set,
 * each frame casts a ray from mRayCast and passes any Player-layer hit, with vatId, to
 * HitCastEvent, which Lua can supply. Awake caches the material that the MVatColor setter writes
 * to, so that setter only works after Awake.
 */
using UnityEngine;
using XLua;
using UnityEngine.Events;
public class PaintVat : MonoBehaviour {
    public UnityAction<GameObject> OnTriggerEnterEvent;
    public UnityAction<GameObject> OnTriggerExitEvent;
    public UnityAction<int> OnVatTriggerExitEvent;
    private Color mVatColor;
    [SerializeField]
    private string mPaintColorKey;
    public Transform mRayCast;
    [CSharpCallLua]
    public delegate void HitCastDelegate(int vatId, RaycastHit hitInfo);
    public event HitCastDelegate HitCastEvent;
    public Color MVatColor
    {
        get { return mVatColor; }
        set
        {
            mVatColor = value;
            mat.SetColor("_Color", mVatColor);
        }
    }

    public string MPaintColorKey
    {
        get { return mPaintColorKey; }
        set { mPaintColorKey = value; }
    }
    public int vatId;
    protected Material mat;
    public bool isRaycast = true;
    private void Awake()
    {
        // The renderer on the second child gives this vat its own material instance, so colour
        // changes do not reach other vats sharing the asset.
        mat = transform.GetChild(1).GetComponent<Renderer>().material;
 
    }
    private void Update()
    {
       
        if(isRaycast)
        {
            // 射线检测画随笔点位置
            if(Physics.Raycast(new Ray(mRayCast.position, mRayCast.forward), out var hit, 1000.0f, 
                1 << LayerMask.NameToLayer("Player")))
            {
                if(HitCastEvent != null)
                {
                    HitCastEvent(vatId, hit);
                }
            }
        }
    }
    private void OnTriggerEnter(Collider collider)
    {
        Debug.Log(" PaintVat OnTriggerEntet   " + collider.gameObject.name);
        if(OnTriggerEnterEvent != null)
        {
            OnTriggerEnterEvent(collider.gameObject);
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        Debug.Log(" PaintVat OnTriggerExit   " + collider.gameObject.name);
        if(OnTriggerExitEvent != null)
        {
            OnTriggerExitEvent(collider.gameObject);
        }
        // An exit raises both callbacks, so listeners can use either the leaving object or this
        // vat's id.
        if(OnVatTriggerExitEvent != null)
        {
            OnVatTriggerExitEvent(vatId);
        }
    }
}
