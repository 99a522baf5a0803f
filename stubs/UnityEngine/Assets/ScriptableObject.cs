// Stand-in for the Unity engine: ScriptableObject (a data asset; CreateInstance runs Awake and OnEnable like Unity).
using System;
using System.Reflection;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(string className)
        {
            var t = AssetDocument.FindType(className);
            return t != null ? CreateInstance(t) : null;
        }

        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        public static ScriptableObject CreateInstance(Type type)
        {
            if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract) return null;
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            o.Message("Awake");
            o.Message("OnEnable");
            return o;
        }

        internal void Message(string name)
        {
            for (Type t = GetType(); t != null && t != typeof(ScriptableObject); t = t.BaseType)
            {
                var m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) { m.Invoke(this, null); return; }
            }
        }

        public void SetDirty() { }
    }
}
