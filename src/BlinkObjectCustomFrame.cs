/*
 * Plays a keyframed intensity curve on a model's copied materials, one step per OnUpdate call. The
 * frame and intensity arrays are static, so one table set by SetCustomeFrameList serves every
 * instance and must exist before SetArg and SetEnable(true). SetArg loads the first key; OnUpdate
 * counts frames, moves intensity by a constant step toward the next key, writes the exact key
 * value on reaching it, then loads the following key until the table ends and the effect turns
 * off.
 */
using UnityEngine;

public class BlinkObjectCustomFrame : MonoBehaviour {
    private int curFrame = 0;
    private int curIndex = 0;
    private int nextFrame = 0;
    private float nextIntensity = 0;
    private float curDeltaIntensity = 0;
    private float curIntensity = 1;

    private ModelData modelData = null;

    private static int[] frameList = null;
    private static float[] frameToIntensityList = null;
    private static int frameCount = 0;
    private static bool hasInit = false;

    [LuaInterface.DoNotToLua]
    public void OnUpdate() {
        if (modelData != null) {
            Material[] mats = modelData.GetCopyMaterials();
            if (mats != null) {
                // Timing counts calls, not elapsed time.
                curFrame += 1;
                if (curFrame >= nextFrame) {
                    for (int i = 0; i < mats.Length; ++i) {
                        if (mats[i] != null) {
                            mats[i].SetFloat(ShaderManager.IntensityId, nextIntensity);
                        }
                    }
                    curIndex += 1;
                    // After the last key the effect disables and the intensity goes back to 1.
                    if (curIndex >= frameCount) {
                        SetEnable(false);
                    } else {
                        MoveToNextIndex();
                    }
                } else {
                    curIntensity += curDeltaIntensity;
                    for (int i = 0; i < mats.Length; ++i) {
                        if (mats[i] != null) {
                            mats[i].SetFloat(ShaderManager.IntensityId, curIntensity);
                        }
                    }
                }
            } else {
                SetEnable(false);
            }
        }
    }

    /// <summary>
    /// Step between the key just reached and the next: from frame 0 at intensity 1 to frame 5 at
    /// intensity 3 it is 0.4 per call; curIntensity restarts at the reached key's value.
    /// </summary>
    private void MoveToNextIndex () {
        int frame = nextFrame;
        float intensity = nextIntensity;
        curIntensity = nextIntensity;
        nextFrame = frameList[curIndex];
        nextIntensity = frameToIntensityList[curIndex];
        curDeltaIntensity = (nextIntensity - intensity) / (nextFrame - frame);
    }

    [LuaInterface.DoNotToLua]
    public void SetEnable(bool flag) {
        // With no table nothing can play, so enabling is refused and the component stays disabled.
        if (flag && !hasInit) {
            QLog.LogWarning("Set custom frame list before use BlinkObjectCustomFrame effect !!!");
            enabled = false;
            return ;
        }
        if (modelData != null) {
            Material[] mats = modelData.GetCopyMaterials();
            if (flag) {
                // Only the first material is checked for the property.
                if (mats == null || mats.Length == 0 ||
                    !mats[0].HasProperty(ShaderManager.IntensityId)) {
                    this.enabled = false;
                } else {
                    this.enabled = true;
                }
            } else {
                // Disabling rewinds the counters and puts every material back to intensity 1.
                curIndex = 0;
                curFrame = 0;
                this.enabled = false;
                if (mats != null) {
                    for (int i = 0; i < mats.Length; ++i) {
                        if (mats[i] != null) {
                            mats[i].SetFloat(ShaderManager.IntensityId, 1);
                        }
                    }
                }
            }
        }
    }

    [LuaInterface.DoNotToLua]
    public void SetArg(ModelData model) {
        modelData = model;
        curIndex = 0;
        curFrame = 0;
        nextFrame = 0;
        curIntensity = 1;
        // Without a table the first key is not loaded; a later SetArg after SetCustomeFrameList
        // loads it.
        if (hasInit) {
            MoveToNextIndex();
        }
    }

    public static void SetCustomeFrameList (int[] frameList, float[] intensityList)
    {
        // A null array leaves the previous table in place without a warning.
        if (frameList != null && intensityList != null) {
            if (frameList.Length != intensityList.Length) {
                QLog.LogWarning("SetCustomeFrameList: frameList count must equal intensityList count, frameList count = {0}, intensityList count = {1} !!!", frameList.Length, intensityList.Length);
                return;
            }
            int count = frameList.Length;
            // Starting at 0 also rejects a negative first frame; equal neighbouring frames are
            // accepted.
            int lastFrame = 0;
            for ( int index = 0; index < count; ++index)
            {
                if (frameList[index] < lastFrame) {
                    QLog.LogWarning("SetCustomeFrameList: frameList must increase progressively and all element must big or equal than zero!!!");
                    return;
                }
                if ( intensityList[index] < 0) {
                    QLog.LogWarning("SetCustomeFrameList: intensityList element must big or equal than zero!!!");
                    return;
                }
                lastFrame = frameList[index];
            }
            // The arrays are kept by reference, so later changes by the caller show through.
            BlinkObjectCustomFrame.frameList = frameList;
            BlinkObjectCustomFrame.frameToIntensityList = intensityList;
            BlinkObjectCustomFrame.frameCount = count;
            hasInit = true;
        }
    }

    [LuaInterface.DoNotToLua]
    public void Clear()
    {
        this.enabled = false;
        modelData = null;
    }
}
