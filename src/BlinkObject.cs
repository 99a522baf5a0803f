/*
 * Pulses a float intensity on a model's copied materials for a short time and then resets it to 1.
 * SetArg sets the model, duration and range; SetEnable(true) starts only if the first material has
 * the intensity property, and OnUpdate advances by unscaled time until the duration ends.
 */
using UnityEngine;

public class BlinkObject
{
    private bool enabled = false;
    private float accuTime = 0;
    private ModelData modelData = null;
    private float duration = 0.3f;
    private float fromIntensity = 1;
    private float toIntensity = 6;

    public BlinkObject()
    {
    }

    public void OnUpdate()
    {
        if (modelData != null && enabled)
        {
            Material[] mats = modelData.GetCopyMaterials();
            if (mats != null)
            {
                // Lerp clamps and sin(accuTime) stays small over short durations: with 0.3, 1 and
                // 6 the intensity rises from 1 to about 2.48 at the end.
                float intensity = Mathf.Lerp(fromIntensity, toIntensity,
                    Mathf.Sin(accuTime));
                for (int i = 0; i < mats.Length; ++i )
                {
                    if (mats[i] != null)
                    {
                        mats[i].SetFloat(ShaderManager.IntensityId, intensity);
                    }
                }
                // Unscaled time keeps the pulse running when the time scale changes.
                accuTime += Time.unscaledDeltaTime;
                if (accuTime >= duration)
                {
                    SetEnable(false);
                }
            }
        }
    }

    public void SetEnable(bool flag)
    {
        if (modelData != null)
        {
            Material[] mats = modelData.GetCopyMaterials();
            if (flag)
            {
                if (mats == null || mats.Length == 0 ||
                    !mats[0].HasProperty(ShaderManager.IntensityId))
                {
                    this.enabled = false;
                }
                else
                {
                    this.enabled = true;
                    accuTime = 0;
                    // Applies the first value at once rather than at the next update.
                    OnUpdate();
                }
            }
            else
            {
                this.enabled = false;
                if (mats != null)
                {
                    for (int i = 0; i < mats.Length; ++i )
                    {
                        if (mats[i] != null)
                        {
                            mats[i].SetFloat(ShaderManager.IntensityId, 1);
                        }
                    }
                }
            }
        }
    }

    public void SetArg(ModelData model, float dur, float from, float to)
    {
        enabled = false;
        modelData = model;
        fromIntensity = from;
        duration = dur;
        toIntensity = to;
    }

    public void Clear()
    {
        enabled = false;
        modelData = null;
    }
}
