/*
 * Flashes a rim-light colour on a model: SetEnable(true) switches its materials to a rim-light
 * shader and sets the rim power, OnUpdate drives the rim colour over the duration by unscaled
 * time, and SetEnable(false) restores the model's normal effect.
 */
using UnityEngine;

public class BlinkObjectRimLight
{
    private bool enabled = false;
    private float accuTime = 0;
    private float speed;
    private ModelData modelData = null;
    private float duration = 0.3f;
    private float rimPower = 1f;
    private Color srcColor = Color.black;
    private Color dstColor = Color.yellow;
    public BlinkObjectRimLight()
    {
    }

    public void OnUpdate()
    {
        if (modelData != null && enabled)
        {
            Material[] mats = modelData.GetCopyMaterials();
            if (mats != null)
            {
                Color color = Color.black;
                // speed fits one sine cycle into the duration: the first quarter fades black to
                // srcColor, the middle half swings from srcColor to dstColor, and the last quarter
                // fades dstColor back to black.
                if (4 * accuTime >= duration * 3) {
                    color = Color.Lerp(Color.black, dstColor, -Mathf.Sin(accuTime * speed));
                } else if (4 * accuTime >= duration) {
                    color = Color.Lerp(dstColor, srcColor, 0.5f * Mathf.Sin(accuTime * speed) + 0.5f);
                } else {
                    color = Color.Lerp(Color.black, srcColor, Mathf.Sin(accuTime * speed));
                }
                for (int i = 0; i < mats.Length; ++i )
                {
                    if (mats[i] != null)
                    {
                        mats[i].SetColor(ShaderManager.RimColorId, color);
                    }
                }
                accuTime += Time.unscaledDeltaTime;
                if (accuTime >= duration) {
                    SetEnable(false);
                }
            }
        }
    }
    public void SetEnable(bool flag)
    {
        if (modelData != null)
        {
            if(flag)
            {
                modelData.ChangeMaterialShader(sh);
                modelData.ChangeMaterialFloat(ShaderManager.RimPower, rimPower);
                this.enabled = true;
                accuTime = 0;
                OnUpdate();
            }
            else
            {
                this.enabled = false;
                modelData.SetNormalEffect();
            }
        }
    }
    public void SetArg(ModelData model, float dur, float _rimPower, Color _srcColor,Color _dstColor)
    {
        enabled = false;
        modelData = model;
        duration = dur;
        // A duration of 0.3 gives a speed of about 20.94, so sin reaches 1 at 0.075.
        speed = Mathf.PI / duration * 2;
        rimPower = _rimPower;
        srcColor = _srcColor;
        dstColor = _dstColor;
    }

    public void Clear()
    {
        enabled = false;
        modelData = null;
    }

    /// <summary>
    /// Resolved once, when the class is first used, and shared by all instances.
    /// </summary>
    private static Shader sh = ShaderManager.GetInstance().FindShader("T1/ModelEffect/RimLight", true);
}
