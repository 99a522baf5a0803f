/*
 * Static helpers called from Lua scripts: finding types by name in the executing assembly and
 * getting components with them, wrapping LuaFunction objects as C# delegates for UI events, batch
 * loads and callbacks, measuring text width with the default UI font, and passing calls on to the
 * Lua script manager, loader and client proxy. The component helpers use GetType to turn a class
 * name into a Type. Each delegate wrapper keeps its LuaFunction and calls it with the delegate's
 * arguments when the delegate fires.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Lua相关调用帮助类
/// </summary>
public static class LuaHelper
{
    /// <summary>
    /// Name-to-flag table read by IsFunctionExist and given one entry by the static constructor.
    /// </summary>
    [DoNotToLua]
    public static Dictionary<string, bool> functionExistDic;

    static LuaHelper()
    {
        functionExistDic = new Dictionary<string, bool>();
        functionExistDic.Add("ClearMainRoleGameObjectsPool", true);
    }

    public static bool IsFunctionExist(string functionName)
    {
        // A name that is missing and a name mapped to false both give false.
        return functionExistDic.ContainsKey(functionName) && functionExistDic[functionName];
    }

    public static Type GetType(string classname)
    {
        // Only the executing assembly is searched, and Assembly.GetType needs the
        // namespace-qualified name. An unknown name gives null.
        Assembly assb = Assembly.GetExecutingAssembly();
        Type t = null;
        t = assb.GetType(classname);
        if (t == null)
        {
            t = assb.GetType(classname);
        }
        return t;
    }

    public static Component GetComponentInChildren(GameObject obj, string classname)
    {
        Type type = GetType(classname);
        Component comp = null;
        // A missing type or a null object gives null instead of throwing.
        if (type != null && obj != null)
        {
            comp = obj.GetComponentInChildren(type);
        }
        return comp;
    }
    public static Component GetComponent(GameObject obj, string classname)
    {
        if (obj == null)
        {
            return null;
        }
        // Uses Unity's string overload directly, so GetType is not called here.
        return obj.GetComponent(classname);
    }
    public static Component[] GetComponentsInChildren(GameObject obj, string classname)
    {
        Type type = GetType(classname);
        if (type != null && obj != null)
        {
            // Gives null, not an empty array, when the type or the object is missing.
            return obj.transform.GetComponentsInChildren(type);
        }
        return null;
    }
    public static Transform[] GetAllChild(GameObject obj)
    {
        Transform[] result = null;
        // Only direct children are collected, in sibling order; grandchildren are not included.
        int count = obj.transform.childCount;
        result = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            result[i] = obj.transform.GetChild(i);
        }
        return result;
    }

    public static Action Action(LuaFunction func)
    {
        Action result = delegate { func.Call(); };
        return result;
    }

    public static UIEventListener.VoidDelegate VoidDelegate(LuaFunction func)
    {
        UIEventListener.VoidDelegate click = (GameObject go) =>
        {
            // A null func makes this handler do nothing. The other wrappers call func without this
            // check.
            if (func != null)
                func.Call<GameObject>(go);
        };
    
        return click;
    }

    public static UIEventListener.BoolDelegate BoolDelegate(LuaFunction func)
    {
        UIEventListener.BoolDelegate click = (GameObject go, bool state) =>
        {
            func.Call<GameObject, bool>(go, state);
        };

        return click;
    }

    public static WWWLoaderBatch.BatchComplete BachDelegate(LuaFunction func)
    {
        WWWLoaderBatch.BatchComplete state = (WWWLoaderBatch go) =>
        {
            func.Call<WWWLoaderBatch>(go);
        };

        return state;
    }

    public static EventDelegate.Callback EventVoidDelegate(LuaFunction func)
    {
        EventDelegate.Callback click = () =>
        {
            func.Call();
        };

        return click;
    }

    public static voidDelegate VoidDelegateFromLuaFunction(LuaFunction func)
    {
        voidDelegate result = delegate { func.Call(); };

        return result;
    }

    public static void DoLuaString(string s) {
        LuaScriptMgr.Instance.DoString(s);
    }

    public static float GetStringWidth(string str, int size, bool isBold, bool isItalic)
    {
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }

        CharacterInfo charInfo;
        // Bold is set first, italic then replaces it, and the last check picks BoldAndItalic when
        // both flags are set.
        FontStyle style = FontStyle.Normal;

        if (isBold)
        {
            style = FontStyle.Bold;
        }

        if (isItalic)
        {
            style = FontStyle.Italic;
        }
        if (isItalic && isBold)
        {
            style = FontStyle.BoldAndItalic;
        }
        float adjustment = GameUIManager.instance.uiRoot.GetComponent<UIRoot>().pixelSizeAdjustment;
        // The requested size is turned into font pixels. For example, size 20 with adjustment 0.5
        // gives pixelSize 40, and each glyph width is later multiplied by 0.5 to bring it back to
        // UI units.
        int pixelSize = Mathf.RoundToInt(size / adjustment);

        if (UILabel.defaultFont == null)
        {
            return 0;
        }

        // Glyphs must be requested into the font texture before GetCharacterInfo can report their
        // widths at this size and style.
        UILabel.defaultFont.RequestCharactersInTexture(str, pixelSize, style);
        float strWidth = 0;
        for (int i = 0, imax = str.Length; i < imax; ++i)
        {
            char c = str[i];
            UILabel.defaultFont.GetCharacterInfo(c, out charInfo, pixelSize, style);
            // The sum is the advance of each character in turn, with no kerning between pairs.
            strWidth += charInfo.width * adjustment;

        }

        return strWidth;
    }

    public static void PrintLuaTraceBack()
    {
        LuaScriptMgr.Instance.CallLuaFunction("PrintDebugTrace");
    }

    public static bool ObjectIsExisted(object o)
    {
        return LuaScriptMgr.Instance.ObjectIsExist(o);
    }

    public static int GetEngineVersion()
    {
        return 1635;
    }
    public static float GetMemoryVail()
    {
        return Unity3DHelper.get_memory_vail();
    }
    public static void ClearLuaPak()
    {
        Singleton<LuaLoader>.Instance.ClearLuaPak();
    }
    /// <summary>
    /// Returns true if the type has a public static or instance method, or a public field, with the
    /// name pn. Properties do not count.
    /// </summary>
    public static bool IsMemExist(Type t, string pn)
    {
        if (string.IsNullOrEmpty(pn))
            return false;
        
        if (t.GetMember(pn, MemberTypes.Method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Length > 0) return true;
        if (t.GetField(pn) != null) return true;
        return false;
    }

    public static void SetGCDelayTime(double time)
    {
        xClientProxy.SetGCDelayTime(time);
    }

    public static void SetGCWeightThreshold(int threshold)
    {
        xClientProxy.SetGCWeightThreshold(threshold);
    }

    public static void UnloadUnusedAssets()
    {
        QLog.Log("KeyPath: LuaHelper do UnloadUnusedAssets and GC");
        // Logs first so the call can be traced, then has the client proxy unload assets with false
        // as its argument.
        xClientProxy.DoUnloadUnusedAssets(false);
    }
}
