/*
 * Drives a per-frame dissolve on a ModelData. SetArg clones a bundle material once for each
 * current material, keeps each original main texture, installs the clones on the model and enables
 * the component. Update then steps the dissolve value every frame and writes it to the model's
 * current materials until it passes the end value. It then calls the Lua callback once and
 * disables itself. Disabling or destroying the component drops the model and callback references.
 */
using LuaInterface;
using UnityEngine;

/// <summary>
/// 该类封装了一个溶解效果
/// </summary>
public class DynamicDisslove : MonoBehaviour
{
    private ModelData modelData = null;
    private LuaFunction luaCallback = null;
    /// <summary>
    /// True when speed is positive, meaning the value counts up toward endDissolve; otherwise it
    /// counts down.
    /// </summary>
    private bool bigEndFlag = false;
    private float dissolveSpeed = 0;
    private float curDissolve = 0;
    private float endDissolve = 0;

    public void Update()
    {
        if (modelData != null)
        {
            // The step is per frame, not scaled by Time.deltaTime. Example: start 0, end 1, speed
            // 0.02 takes about 50 updates to reach 1.0 and finishes on the next one at 1.02. The
            // finishing value itself is never written to the materials.
            curDissolve += dissolveSpeed;
            if (IsFinished())
            {
                //callback script
                if (luaCallback != null)
                {
                    luaCallback.Call();
                    // Checked again because the Lua call can lead to Clear, for instance by
                    // disabling this component, which nulls the field.
                    if (luaCallback != null)
                    {
                        luaCallback.Dispose();
                        luaCallback = null;
                    }
                }
                this.enabled = false;
            }
            else
            {
                Material[] mats = modelData.GetCurrentMaterials();
                foreach (Material mat in mats)
                {
                    if (mat != null)
                    {
                        mat.SetFloat(ShaderManager.DissloveId, curDissolve);
                    }
                }
            }
        }


    }
    //>> 设置参数
    //speed 溶解速度
    //startValue 起始值
    //endValue 终点值
    //zeroPos 溶解起始位置
    /// <summary>
    /// 溶解敏感体
    /// </summary>
    /// <param name="model">敏感体model</param>
    /// <param name="speed">溶解速度</param>
    /// <param name="startValue"></param>
    /// <param name="endValue"></param>
    /// <param name="zeroPos">_ZeroPos坐标，敏感体上的局部坐标，溶解的起始位置</param>
    /// <param name="matBundlePath"> shader所在的bundlename</param>
    /// <param name="callBack"></param>
    public void SetArg(ModelData model, float speed, float startValue, float endValue, Vector4 zeroPos, string matBundlePath, LuaFunction callBack)
    {

        modelData = model;
        dissolveSpeed = speed;
        curDissolve = startValue;
        endDissolve = endValue;
        luaCallback = callBack;
        //是否是向上溶解
        bigEndFlag = speed > 0 ? true : false;

        // If this load fails, the model keeps its current materials and the component stays
        // disabled, so the stored callback never fires.
        Material mat = SyncResLoader.LoadMaterialFromBundle(matBundlePath, false);
        if (mat != null)
        {
            Material[] rawMats = modelData.GetCopyMaterials();
            int size = rawMats.Length;
            Material[] copyMats = new Material[size];
            //用新的shader材质替换原始材质,不影响其它用原材质的gameobject
            for (int i = 0; i < size; i++)
            {
                copyMats[i] = new Material(mat);
                // Only mainTexture is carried over from each original; every other property comes
                // from the bundle material.
                copyMats[i].mainTexture = rawMats[i].mainTexture;
                copyMats[i].SetFloat(ShaderManager.DissloveId, curDissolve);
                copyMats[i].SetVector(ShaderManager.ZeroPosId, zeroPos);
            }
            modelData.SetCurrentMaterials(copyMats);

            this.enabled = true;
        }
        else
        {
            this.enabled = false;
        }
    }

    /// <summary>
    /// A strict comparison, so the last frame applied can equal endDissolve exactly without
    /// finishing.
    /// </summary>
    private bool IsFinished()
    {
        // With speed 0 the countdown branch applies: a start below the end finishes on the first
        // update, while any other start never moves and never finishes.
        if (bigEndFlag)
        {
            return curDissolve > endDissolve;
        }
        return curDissolve < endDissolve;
    }

    /// <summary>
    /// Drops references only; the installed dissolve materials stay on the model.
    /// </summary>
    public void Clear()
    {

        modelData = null;
        luaCallback = null;
    }

    void OnDisable()
    {
        Clear();
    }

    void OnDestroy()
    {
        Clear();
    }

}
