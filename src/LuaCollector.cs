/*
 * Maps types to cleanup method names and, once initialized, serves as ResCommon's destroyLuaObj
 * callback. That callback calls the mapped method by reflection on each object it receives. Init
 * must run before RegisterCollector or Collector, because the dictionary is created there.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

public class LuaCollector : Singleton<LuaCollector>
{
    /// <summary>
    /// Keyed by exact runtime type, because lookup uses GetType, so subclasses of a registered type
    /// are not matched.
    /// </summary>
    Dictionary<Type, string> mType2DestroyFun;
    bool mInit;
    Type[] mMethodArgType;

    public LuaCollector()
    {
        mInit = false;
    }

    public void Init()
    {
        // This guard keeps repeated calls from replacing the dictionary and dropping later
        // registrations.
        if (!mInit)
        {
            mInit = true;
            ResCommon.instance.destroyLuaObj = Collector;
            mType2DestroyFun = new Dictionary<Type, string>();
            // An empty argument-type array selects only a parameterless overload.
            mMethodArgType = new Type[0];
            RegisterCollector(typeof(ModelData), "Destroy");
            RegisterCollector(typeof(SceneFx), "Destroy");
            RegisterCollector(typeof(MyAvatar), "DestroyFromMgr");
        }
    }

    public void RegisterCollector(Type t, string methodName)
    {
        // The first registration for a type wins, and later ones are ignored.
        if (!mType2DestroyFun.ContainsKey(t))
        {
            mType2DestroyFun.Add(t, methodName);
        }
    }

    public void Collector(object obj)
    {
        Type type = obj.GetType();
        if (mType2DestroyFun.TryGetValue(type, out string methodName))
        {
            try
            {
                // If no method matches, GetMethod returns null and Invoke throws, and the catch
                // below logs that.
                var method = type.GetMethod(methodName, BindingFlags.FlattenHierarchy
                                        | BindingFlags.Instance
                                        | BindingFlags.IgnoreCase
                                        | BindingFlags.Public
                                        | BindingFlags.Static,
                                        null,
                                        mMethodArgType,
                                        null);
                method.Invoke(obj, null);
            }
            catch (Exception e)
            {
                QLog.LogWarning("LuaCollector failed: {0}", e.ToString());
            }
        }
    }
}
