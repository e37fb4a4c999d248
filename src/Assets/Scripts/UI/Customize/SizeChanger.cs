/*
 * Connects the customize UI to a painter and to the material of the current role renderer, and
 * turns the role when the pointer is dragged. Sliders set the brush sizes and the glossiness and
 * metallic values; one button switches a gloss texture and the other clears the painter. Materials
 * are read through roleRenderMat on each use, so changes go to whichever renderer is assigned at
 * that moment.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SizeChanger : MonoBehaviour, IDragHandler
{
    public Slider slider;
    public Slider slider2;
    public Slider slider3;
    public Slider slider4;

    public Painter3D painter;

    public Transform role;
    public Renderer roleRender;
    /// <summary>
    /// Renderer.material returns this renderer's own material instance, so the edits do not touch
    /// the shared asset.
    /// </summary>
    private Material roleRenderMat { get { return roleRender.material; } }

    public Button btn,btn_c_all;
    public Texture2D gloss;

    private bool swit;
    
    public void OnDrag(PointerEventData eventData)
    {
        // Each drag adds the negated horizontal delta to the yaw angle; dragging right by 10
        // pixels from 0 gives a target of -10 degrees.
        x -= eventData.delta.x;

        Quaternion target = Quaternion.Euler(new Vector3(0, x, 0));
        // Slerp with Time.deltaTime * 3 moves only part of the way per drag event, and Update does
        // nothing, so the rotation lags and stops when dragging stops.
        role.transform.rotation = Quaternion.Slerp(role.transform.rotation, target, Time.deltaTime * 3);
    }

    private void Start()
    {
        btn.onClick.AddListener(() => {
            SetGloss();    
        });

        //笔刷大小
        slider.onValueChanged.AddListener((float size) => {
            painter.brushSize = size;
        });
        
        slider2.onValueChanged.AddListener((float size) => {
            painter.brushTexSize = size;
        });

        //高光程度
        slider3.minValue = 0;
        // The 0..1 range and the fractional values are set here and override the inspector
        // settings.
        slider3.maxValue = 1;
        slider3.wholeNumbers = false;
        slider3.onValueChanged.AddListener((float size) => {
            roleRenderMat.SetFloat("_Glossiness", size);
        });

        //金属程度
        slider4.minValue = 0;
        slider4.maxValue = 1;
        slider4.wholeNumbers = false;
        slider4.onValueChanged.AddListener((float size) => {
            roleRenderMat.SetFloat("_Metallic", size);
        });

        btn_c_all.onClick.AddListener(() => {
            painter.ClearAll();
            painter.Clearstate();
        });
    }


    /// <summary>
    /// On the first click swit is false, so the keyword is disabled, the texture is cleared, the
    /// label reads OFF and slider3 is shown; swit then flips, and the next click applies the gloss
    /// texture, reads ON and hides slider3.
    /// </summary>
    private void SetGloss()
    {
        if (roleRenderMat != null)
        {
            SetSpecGlossMapKey(swit);
            roleRenderMat.SetTexture("_SpecGlossMap", swit ? gloss : null);
            btn.GetComponentInChildren<Text>().text = swit ? "高光(ON)" : "高光(OFF)";
            slider3.gameObject.SetActive(!swit);
            swit = !swit;
        }
    }

    /// <summary>
    /// SetGloss switches the keyword together with the _SpecGlossMap texture, so the shader variant
    /// matches whether a texture is present.
    /// </summary>
    public void SetSpecGlossMapKey(bool flag)
    {
        if (flag)
        {
            roleRenderMat.EnableKeyword("_SPECGLOSSMAP");
        }
        else
        {
            roleRenderMat.DisableKeyword("_SPECGLOSSMAP");
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// The accumulated yaw, in degrees, that OnDrag rotates toward.
    /// </summary>
    private float x;
}
