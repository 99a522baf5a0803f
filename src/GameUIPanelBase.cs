/*
 * Builds the Lua-facing side of a UI window: it collects named child widgets into one flat
 * argument list for the Lua table's `__InitGameUIPanel` function. Afterwards it forwards lifecycle
 * events to Lua functions looked up by name in that same table. `LateUpdate` adds two one-shot
 * deferred hooks, each fired once more than one frame has passed since init or display. The
 * closing classes are plain data holders with no behaviour beyond `ResourceData.Create`.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;

public class GameUIPanelBase : MonoBehaviour
{
    public float ShowTime { get; set; }
    public string PanelName { get; set; }
    public int PanelIndex { get; set; }

    float mInstantiateTime;

    public float InstantiateTime
    {
        get { return mInstantiateTime; }
    }

    public LuaTable mLuaTable;

    protected float mCloseTime;

    protected bool mIsDownloadWindow = true;

    void Awake()
    {
        // `Awake` runs when the component is added, so this records the game time of attachment,
        // not of asset loading.
        mInstantiateTime = Time.time;
    }
    
    static string str_uiinput = "UIInput";
    static string str_uislider = "UISlider";
    static string str_exuibutton = "ExUIButton";
    static string str_exuitoggle = "ExUIToggle";
    static string str_uisprite = "UIExFrameASprite";
    static string str_uitexture = "UITexture";
    static string str_uirichlabel = "UIRichlabel";
    static string str_uilabel = "UILabel";
    static string str_uiwidget = "UIWidget";
    static string str_uipanel = "UIPanel";
    /// <summary>
    /// Appends a name, component, type-tag triple for every `T` under this object, inactive
    /// children included. The first component seen with a given object name wins, so call order
    /// matters. A child holding both `ExUIButton` and `UIExFrameASprite` is listed only as
    /// "ExUIButton". NGUI labels, which are also `UIWidget`s, keep their "UILabel" tag.
    /// </summary>
    public void InitParam<T>(ref List<object> paramlist,ref string tp) where T : Component
    {
        T[] comlist = this.gameObject.GetComponentsInChildren<T>(true);
        for (int i = 0, max = comlist.Length; i < max; i++)
        {
            T component = comlist[i];
            string name = component.name;
            if (paramlist.Contains(name))
            {
                continue;
            }
            paramlist.Add(name);
            paramlist.Add(component);
            paramlist.Add(tp);
        }
    }

    //初始化UI界面控件
    public void InitGameUIPanelBase()
    {
        List<object> paramlist = new List<object>();
        // Lua receives the panel root as its first argument, followed by the flat triples.
        paramlist.Add(this.gameObject);
        
        //获取一维list
        InitParam<UIInput>(ref paramlist, ref str_uiinput);
        InitParam<ExUIToggle>(ref paramlist, ref str_exuitoggle);
        InitParam<UISlider>(ref paramlist, ref str_uislider);
        InitParam<ExUIButton>(ref paramlist, ref str_exuibutton);
        InitParam<UIExFrameASprite>(ref paramlist, ref str_uisprite);
        InitParam<UITexture>(ref paramlist, ref str_uitexture);
        InitParam<UIRichlabel>(ref paramlist, ref str_uirichlabel);
        InitParam<UILabel>(ref paramlist, ref str_uilabel);
        InitParam<UIWidget>(ref paramlist, ref str_uiwidget);
        InitParam<UIPanel>(ref paramlist, ref str_uipanel);
        
        //调用lua绑定
        LuaFunction luaFun = null;
        object objLuaFun = mLuaTable["__InitGameUIPanel"];
        if(objLuaFun is LuaFunction)
        {
            luaFun = (LuaFunction)objLuaFun;
        }

        if(luaFun == null)
            return;

        luaFun.Call(paramlist.ToArray());
        // Set only after a successful Lua call. If `__InitGameUIPanel` is missing, it stays 0 and
        // `__LateCallback` fires once `Time.frameCount` exceeds 1.
        frameCount = Time.frameCount;
    }

    public void OnDisplay()
    {
        this.CallMethod("__OnDisplay");
        mDisplayed = true;
        displayFrameCount = Time.frameCount;
    }

    public void OnTweenWindowCloseEffect()
    {
        OnClose();
    }

    public void OnShow()
    {
        var time = Time.realtimeSinceStartup;
        this.CallMethod("__OnShow");
    }

    public void OnRemove()
    {

        this.CallMethod("__OnRemove");
        // The table is released after `__OnRemove`. Later `CallMethod` calls then hit the null
        // check and do nothing.
        mLuaTable.Dispose();
        mLuaTable = null;
    }
    bool mLateCallbackExecuted = false;
    int frameCount = 0;
    bool mDisplayed = false;
    int displayFrameCount = 0;
    bool mNextDisplayed = false;
    void LateUpdate()
    {
        if(!mLateCallbackExecuted)
        {
            // A difference greater than 1 means init on frame 10 fires the callback on frame 12 at
            // the earliest.
            if (Time.frameCount - frameCount > 1)
            {
                this.CallMethod("__LateCallback");
                mLateCallbackExecuted = true;
            }
        }
        if (mDisplayed && !mNextDisplayed)
        {
            if (Time.frameCount - displayFrameCount > 1)
            {
                this.CallMethod("__OnNextDisplay");
                mNextDisplayed = true;
            }
        }
    }
    public void OnClose()
    {
        this.CallMethod("__OnClose");
    }

    /// <summary>
    /// Silently skips a missing table or a name that is not bound to a Lua function, so every hook
    /// is optional on the Lua side.
    /// </summary>
    public void CallMethod(string name, params object[] go)
    {
        if (mLuaTable == null)
            return;
        LuaFunction luaFun = null;
        object objLuaFun = mLuaTable[name];
        if (objLuaFun is LuaFunction)
        {
            luaFun = (LuaFunction)objLuaFun;
        }
        if (luaFun == null)
            return;
        luaFun.Call(go);
    }
}

public class ResourceInfo
{
    public string mPath;
    public string mName;
    public Texture mTexture;
    public UIFont mFont;
    public AudioClip mAudioClip;
}

public class RemoveResInfo
{
    public int count;
    public ResourceType resourceType;
    public float time = float.MaxValue;
    public float timeOut;
}

public class ResourceData
{
    public string mPath;
    public int mSize;

    public static ResourceData Create(string path, int size)
    {
        return new ResourceData { mPath = path, mSize = size };
    }
}
