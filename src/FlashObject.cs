/*
 * Makes a ModelData's copied materials pulse between two colors. SetArg stores the model, colors
 * and frequency and runs Init, which records the first material's color or disables the component
 * if that material lacks the color property. SetEnable(true) turns the pulse on, and Update then
 * rewrites every material's color each frame. SetEnable(false) restores the recorded color and
 * detaches the model.
 */
using UnityEngine;
/// <summary>
/// 结点颜色闪烁组件
/// </summary>
public class FlashObject : MonoBehaviour
{
    private ModelData modelData = null;
    //闪烁频率
    private float frequency = 2;
    //目标颜色
    private Color dstColor = Color.red;
    //原始颜色
    private Color srcColor = Color.white;
    //材质原始颜色
    private Color rawColor = Color.white;
    // Use this for initialization
    public void Init()
    {
        if (modelData != null)
        {
            // A negative frequency is clamped to 0, which freezes the blend at the midpoint
            // between the two colors, since sin(0) gives t = 0.5.
            frequency = Mathf.Max(0, frequency);
            Material[] mats = modelData.GetCopyMaterials();
            if (mats != null && mats.Length > 0 && mats[0].HasProperty(ShaderManager.ColorId))
            {
                rawColor = mats[0].color;
            }
            else
            {
                QLog.LogWarning("Material doesn't have _Color property, can't use flashobject component!");
                this.enabled = false;
            }
        }
        else
        {
            this.enabled = false;
        }
    }
    // Update is called once per frame
    public void Update()
    {
        if (modelData != null)
        {
            Material[] mats = modelData.GetCopyMaterials();
            if (mats != null)
            {
                for (int i = 0; i < mats.Length; i++)
                {
                    // t = 0.5·sin(realtime·frequency·π) + 0.5 repeats every 2/frequency seconds.
                    // With frequency 2, t is 1 (dstColor) at 0.25 s and 0 (srcColor) at 0.75 s.
                    // Real time is used, so Time.timeScale has no effect.
                    mats[i].color = Color.Lerp(srcColor, dstColor, 0.5f * Mathf.Sin(Time.realtimeSinceStartup * frequency * Mathf.PI) + 0.5f);
                }
            }
        }
    }

    //设置是否可用
    public void SetEnable(bool flag)
    {
        if (modelData != null)
        {
            Material[] mats = modelData.GetCopyMaterials();
            if (flag)
            {
                if (mats != null && mats.Length > 0 && mats[0].HasProperty(ShaderManager.ColorId))
                {
                    this.enabled = true;
                }
            }
            else
            {
                if (mats != null && mats.Length > 0 && mats[0].HasProperty(ShaderManager.ColorId))
                {
                    for (int i = 0; i < mats.Length; i++)
                    {
                        mats[i].color = rawColor;
                    }
                }
                this.enabled = false;
                // Once the model is detached, SetEnable(true) does nothing until SetArg supplies a
                // model again.
                modelData = null;
            }
        }
    }

    public void SetArg(ModelData model, Color src, Color dst, float fre)
    {
        modelData = model;
        srcColor = src;
        dstColor = dst;
        frequency = fre;
        // Init only disables the component on failure and never enables it, so the pulse starts
        // only once SetEnable(true) runs.
        Init();

    }
}
