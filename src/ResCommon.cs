// Hook table between the NGUI widgets and the resource side (UIResourceManager, GameUIManager, LuaCollector fill it).
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one shared set of delegate slots through which widget code asks for atlases, icons, pooled
/// widgets, shader lookups and streaming-asset reads without referencing the code that implements
/// them. The single instance is created on first access, and at that moment three slots are wired
/// to the shader manager, the resource service and the synchronous bundle loader; the remaining
/// slots stay null until other code assigns them.
/// </summary>
public class ResCommon
{
    public delegate UIAtlas GetAtlas(GameObject obj, string name, voidDelegate fun);
    public delegate void GetAtlases(List<string> atlasList, voidDelegate fun);
    public delegate void GetIcon(UITexture t, string iconName, string iconPath, voidDelegate fun);
    public delegate void PushSpriteIntoCreateContentList(UIExFrameASprite sp);
    public delegate void PushTextureIntoCreateContentList(UITexture tex);
    public delegate void PushLabelIntoCreateContentList(UILabel lb);
    public delegate byte[] ReadBytesInStreamingAsset(string path);
    public delegate AssetBundle LoadFileInStreamingAsset(string path);
    public delegate ExUIButton GetButtonFromPool();
    public delegate UIExFrameASprite GetSpriteFromPool();
    public delegate UILabel GetLabelFromPool();
    public delegate Shader FindShader(string shaderName, bool filterShaderLoaded);
    public delegate void DestroyLuaObj(object obj);

    private static ResCommon s_instance;

    public static ResCommon instance
    {
        get
        {
            // s_instance is assigned before BindResDelegate runs, so BindResDelegate's own read of
            // instance returns this object instead of creating another one and recursing.
            if (s_instance == null)
            {
                s_instance = new ResCommon();
                BindResDelegate();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Each slot is a public field that callers invoke directly, so a slot that was never assigned
    /// is null at the call site.
    /// </summary>
    public GetAtlas getAtlas;
    public GetAtlases getAtlases;
    public GetIcon getIcon;
    public PushSpriteIntoCreateContentList pushSpriteIntoCreateContentList;
    public PushTextureIntoCreateContentList pushTextureIntoCreateContentList;
    public PushLabelIntoCreateContentList pushLabelIntoCreateContentList;
    public ReadBytesInStreamingAsset readBytesInStreamingAsset;
    public LoadFileInStreamingAsset loadFileInStreamingAsset;
    public GetButtonFromPool getButtonFromPool;
    public GetSpriteFromPool getSpriteFromPool;
    public GetLabelFromPool getLabelFromPool;
    public FindShader findShader;
    public DestroyLuaObj destroyLuaObj;

    // Puts back the hooks that do not depend on a UI resource manager (UIResourceManager binds the rest).
    public static void BindResDelegate()
    {
        ResCommon rc = instance;
        // The singletons are looked up inside each lambda when the hook is called, not when it is
        // bound. Calling BindResDelegate again only reassigns these three slots and leaves every
        // other slot as it is.
        rc.findShader = (string shaderName, bool filterShaderLoaded) => ShaderManager.GetInstance().FindShader(shaderName, filterShaderLoaded);
        rc.readBytesInStreamingAsset = (string path) => Singleton<ResService>.Instance.ReadFileWithVersion(path);
        rc.loadFileInStreamingAsset = (string path) => SyncResLoader.LoadBundle(path);
    }
}
