/*
 * Checks each effect bundle under the android effect folder of StreamingAssets for missing
 * materials, error shaders, missing main textures and inactive objects, one effect at a time.
 * checkMissEffect gathers the relative names and opens the mIsCreateSucc gate. Each later OnUpdate
 * call, made from outside, takes one name, has the scene-effect manager build it and closes the
 * gate. FXCreateSuccess walks the built hierarchy with process, records root names in the static
 * lists and reopens the gate. When no names remain, OnUpdate writes both lists as log files under
 * effect_check_file.
 */
using UnityEngine;
using System.Text;
using System.IO;
using System.Collections.Generic;

public class EffectCheckTest : Singleton<EffectCheckTest>
{

    /// <summary>
    /// Root names of effects where some renderer has no material, a shader whose name contains
    /// InternalErrorShader, or an empty _MainTex; process keeps entries unique.
    /// </summary>
    public static List<string> miss_mat_prefab_list = new List<string>();
    /// <summary>
    /// Root names of effects containing at least one GameObject whose activeSelf is false, also
    /// kept unique.
    /// </summary>
    public static List<string> active_prefab_list = new List<string>();
    //存放某路径下的所有资源。
    public static List<string> file_list = new List<string>();



    public static bool mIsUpdate = false;

    public SceneFx.mSuccessCallBack mSuccCallBack;

    /// <summary>
    /// Gate for OnUpdate: true means no effect is being built, so the next step may run; a build
    /// that never reports back leaves it false and stalls the scan.
    /// </summary>
    bool mIsCreateSucc;
    /// <summary>
    /// Root that every spawned effect is parented to; it is created by checkMissEffect, so that
    /// method must run before OnUpdate starts building.
    /// </summary>
    public GameObject obj;
    public void checkMissEffect()
    {
        var dataPath = "android";
        QLog.Log("checkMissEffect  正在检查中...");

        // Cleared first so a second run does not mix in results or names from an earlier one.
        miss_mat_prefab_list.Clear();
        active_prefab_list.Clear();
        file_list.Clear();

        // Searches subfolders too; the path is relative to the working directory, and
        // Directory.GetFiles throws if the folder does not exist.
        string[] files = Directory.GetFiles("StreamingAssets/assetbundle/" + dataPath + "/effect/", "*.prefab.unity3d", SearchOption.AllDirectories);
        obj = new GameObject("FxCheckRoot");

        // Opens the gate so the next OnUpdate starts with the first name.
        mIsCreateSucc = true;

        foreach (string item in files)
        {
            // Worked example: StreamingAssets\assetbundle\android\effect\skill\hit.prefab.unity3d
            // becomes skill/hit; the slash swap comes first so the prefix also matches backslash
            // paths.
            string str = item.Replace("\\", "/");
            str = str.Replace("StreamingAssets/assetbundle/" + dataPath + "/effect/", string.Empty);
            str = str.Replace(".prefab.unity3d", string.Empty);
            if (!file_list.Contains(str))
            {
                file_list.Add(str);
            }
        }

        mIsUpdate = true;
    }

    public void OnUpdate()
    {
        if (mIsCreateSucc)
        {
            
           

            // Cleared before either branch, so once the reports are written the gate stays closed
            // and they are produced only once per run; a failed folder creation likewise ends the
            // run without a retry.
            mIsCreateSucc = false;

            if (file_list.Count == 0)
            {
                // 输出，创建名为effect_check_file的文件夹，如果已存在则跳过
                if (!CreateTargetFolder())
                {
                    return;
                }
               
                //创建一个文件流
                FileStream stream = new FileStream("effect_check_file/playing_miss_mat_prefab.log", FileMode.Create);
                //创建一个写入对象
                StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
                //写入

               
                foreach (var item in miss_mat_prefab_list)
                {

                    // Cuts the name at its first space, so a name like "fx_a 1" is written as
                    // "fx_a".
                    if (item.Contains(" "))
                    {
                        writer.Write(item.Substring(0, item.IndexOf(" ")) + "   丢失了材质或贴图\n");
                    }
                    else
                    {
                        writer.Write(item + "   丢失了材质或贴图\n");
                    }
                   

                }
               
                //关闭对象
                writer.Close();
                //清理对象和流
                stream.Close();
                QLog.Log("检测成功，文件生成在effect_check_file/playing_miss_mat_prefab.log！！！");

                //创建一个文件流
                FileStream stream2 = new FileStream("effect_check_file/playing_active_prefab.log", FileMode.Create);
                //创建一个写入对象
                StreamWriter writer2 = new StreamWriter(stream2, Encoding.UTF8);
                //写入

            
                foreach (var item in active_prefab_list)
                {
                    // Same first-space trim as the material report.
                    if (item.Contains(" "))
                    {
                        writer2.Write(item.Substring(0, item.IndexOf(" ")) + "   存在active为false\n");
                    }
                    else
                    {
                        writer2.Write(item + "   存在active为false\n");
                    }

                }
         
                //关闭对象
                writer2.Close();
                //清理对象和流
                stream2.Close();
                QLog.Log("检测成功，文件生成在effect_check_file/playing_active_prefab.log！！！");
            }
            else
            {
                //一次检测一个
                string path = string.Empty;
                // Takes the first remaining name, in the order Directory.GetFiles returned; the
                // list is not empty here because of the Count check above.
                foreach (var item in file_list)
                {
                    path = item;
                    break;
                }
                // Removed before creation starts, so a name whose build fails is not tried again.
                file_list.Remove(path);
                QLog.Log(path);
                SceneFx sceneFx = CSceneFxManager.GetInstance().CreateSceneFx();

                SceneFx.mSceneBuildInfo.Reset();  //创建对象前一定要先重置对象，以免数据不同步造成错误
                SceneFx.mSceneBuildInfo.fxName = path;
                // Completion comes back through FXCreateSuccess, which reopens the gate; nothing
                // else here moves the scan forward.
                SceneFx.mSceneBuildInfo.mSuccessCallBack = FXCreateSuccess;
                sceneFx.Create(SceneFx.mSceneBuildInfo);
                sceneFx.GetGameObject().transform.parent = obj.transform;

            }


        }
    }

    //特效创建成功处理
    public void FXCreateSuccess(SceneFx fx)
    {
        // The effect's own GameObject is both the first node to inspect and the root whose name is
        // recorded.
        process(fx.GetGameObject(), fx.GetGameObject());
        // Effects recorded as missing a material stay alive under FxCheckRoot; all others are
        // destroyed immediately.
        if (!miss_mat_prefab_list.Contains(fx.GetGameObject().name)) { //快速检查才能释放
            fx.Destroy();
            fx = null;
        }

        // Reopens the gate so the next OnUpdate builds the next name.
        mIsCreateSucc = true;

    }

    /// <summary>
    /// Depth-first walk of the hierarchy; every finding is recorded under the root's name, not the
    /// child's, so one bad child flags the whole effect.
    /// </summary>
    private void process(UnityEngine.Object obj, UnityEngine.Object root)
    {
        GameObject go = obj as GameObject;
        GameObject rootGo = root as GameObject;

        string str = rootGo.name;
        ParticleSystem ps = go.GetComponent<ParticleSystem>();
        MeshRenderer mRender = go.GetComponent<MeshRenderer>();
        LineRenderer lRender = go.GetComponent<LineRenderer>();
        TrailRenderer tRender = go.GetComponent<TrailRenderer>();
        // An inactive object is recorded but is still checked and still descended into.
        if (!go.activeSelf)
        {
            if (!active_prefab_list.Contains(str))
            {
                active_prefab_list.Add(str);
            }

        }
        // Mesh, line and trail renderers each go through the same three checks: no shared
        // material, an error shader, or a material with a _MainTex property but no main texture.
        // Only sharedMaterial, the first material slot, is examined.
        if (mRender != null)
        {

            if (mRender.sharedMaterial == null)
            {
                if (!miss_mat_prefab_list.Contains(str))
                {
                    miss_mat_prefab_list.Add(str);
                }
            }
            if (mRender.sharedMaterial != null)
            {
                if (mRender.sharedMaterial.shader.name.Contains("InternalErrorShader"))
                {
                    if (!miss_mat_prefab_list.Contains(str))
                    {
                        miss_mat_prefab_list.Add(str);
                    }
                }
            }
            if (mRender.sharedMaterial != null && !mRender.sharedMaterial.shader.name.Contains("InternalErrorShader"))
            {
                // Shaders whose name contains T1/Particles/TransparentRim are exempt from the
                // texture check.
                if (!mRender.GetComponent<Renderer>().sharedMaterial.shader.name.Contains("T1/Particles/TransparentRim"))
                {
                    if (mRender.GetComponent<Renderer>().sharedMaterial.HasProperty("_MainTex"))
                    {
                        if (mRender.sharedMaterial.mainTexture == null)
                        {
                            if (!miss_mat_prefab_list.Contains(str))
                            {
                                miss_mat_prefab_list.Add(str);
                            }
                        }
                    }
                }
            }
        }
        if (lRender != null)
        {

            if (lRender.sharedMaterial == null)
            {
                if (!miss_mat_prefab_list.Contains(str))
                {
                    miss_mat_prefab_list.Add(str);
                }
            }
            if (lRender.sharedMaterial != null)
            {
                if (lRender.sharedMaterial.shader.name.Contains("InternalErrorShader"))
                {
                    if (!miss_mat_prefab_list.Contains(str))
                    {
                        miss_mat_prefab_list.Add(str);
                    }
                }
            }
            if (lRender.sharedMaterial != null && !lRender.sharedMaterial.shader.name.Contains("InternalErrorShader"))
            {
                if (!lRender.GetComponent<Renderer>().sharedMaterial.shader.name.Contains("T1/Particles/TransparentRim"))
                {
                    if (lRender.GetComponent<Renderer>().sharedMaterial.HasProperty("_MainTex"))
                    {
                        if (lRender.sharedMaterial.mainTexture == null)
                        {
                            if (!miss_mat_prefab_list.Contains(str))
                            {
                                miss_mat_prefab_list.Add(str);
                            }
                        }
                    }
                }
            }
        }
        if (tRender != null)
        {

            if (tRender.sharedMaterial == null)
            {
                if (!miss_mat_prefab_list.Contains(str))
                {
                    miss_mat_prefab_list.Add(str);
                }
            }
            if (tRender.sharedMaterial != null)
            {
                if (tRender.sharedMaterial.shader.name.Contains("InternalErrorShader"))
                {
                    if (!miss_mat_prefab_list.Contains(str))
                    {
                        miss_mat_prefab_list.Add(str);
                    }
                }
            }
            if (tRender.sharedMaterial != null && !tRender.sharedMaterial.shader.name.Contains("InternalErrorShader"))
            {
                if (!tRender.GetComponent<Renderer>().sharedMaterial.shader.name.Contains("T1/Particles/TransparentRim"))
                {
                    if (tRender.GetComponent<Renderer>().sharedMaterial.HasProperty("_MainTex"))
                    {
                        if (tRender.sharedMaterial.mainTexture == null)
                        {
                            if (!miss_mat_prefab_list.Contains(str))
                            {
                                miss_mat_prefab_list.Add(str);
                            }
                        }
                    }
                }
            }
        }

        // Particle systems are checked the same way through their Renderer, but only while that
        // renderer is enabled.
        if (ps != null)
        {
            if (ps.GetComponent<Renderer>().enabled)
            {
                if (ps.GetComponent<Renderer>().sharedMaterial == null)
                {
                    if (!miss_mat_prefab_list.Contains(str))
                    {
                        miss_mat_prefab_list.Add(str);
                    }
                }
                if (ps.GetComponent<Renderer>().sharedMaterial != null)
                {
                    if (ps.GetComponent<Renderer>().sharedMaterial.shader.name.Contains("InternalErrorShader"))
                    {
                        if (!miss_mat_prefab_list.Contains(str))
                        {
                            miss_mat_prefab_list.Add(str);
                        }
                    }
                }
                if (ps.GetComponent<Renderer>().sharedMaterial != null && !ps.GetComponent<Renderer>().sharedMaterial.shader.name.Contains("InternalErrorShader"))
                {
                    if (!ps.GetComponent<Renderer>().sharedMaterial.shader.name.Contains("T1/Particles/TransparentRim"))
                    {
                        if (ps.GetComponent<Renderer>().sharedMaterial.HasProperty("_MainTex"))
                        {
                            if (ps.GetComponent<Renderer>().sharedMaterial.mainTexture == null)
                            {
                                if (!miss_mat_prefab_list.Contains(str))
                                {
                                    miss_mat_prefab_list.Add(str);
                                    QLog.Log("FxCheckRoot ----------");
                                }
                            }
                        }
                    }
                }
            }

        }




        // Recursion passes rootGo unchanged, so str stays the top-level name at every depth.
        if (go.transform.childCount != 0)
        {
            for (int i = 0; i < go.transform.childCount; i++)
            {
                process(go.transform.GetChild(i).gameObject, rootGo);
            }
        }


    }

    bool CreateTargetFolder()
    {

        // CreateDirectory does nothing when the folder already exists; any exception makes the
        // caller skip writing the reports.
        try { System.IO.Directory.CreateDirectory("effect_check_file"); } catch { return false; }
        return true;
    }

}
