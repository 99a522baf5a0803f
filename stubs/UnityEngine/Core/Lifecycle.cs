// Stand-in for the Unity engine: message calls by name (Awake, OnEnable, ...), SendMessage lookup and the deep clone behind Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    // Awake/OnEnable/OnDisable/OnDestroy bookkeeping.
    internal static class Lifecycle
    {
        internal static void Refresh(Component c)
        {
            Behaviour b = c as Behaviour;
            if ((object)b == null || c.m_Destroyed) return;
            GameObject go = c.m_GameObject;
            if ((object)go == null || go.m_Destroyed || go.m_IsTemplate) return;
            MonoBehaviour mb = c as MonoBehaviour;
            bool active = go.activeInHierarchy;
            if (active && !b.m_Awoken)
            {
                b.m_Awoken = true;
                if ((object)mb != null) Messages.CallLifecycle(mb, "Awake");
                if (c.m_Destroyed) return;
                active = go.activeInHierarchy;
            }
            bool should = b.m_Enabled && active;
            if (should && !b.m_EnableDelivered)
            {
                b.m_EnableDelivered = true;
                if ((object)mb != null)
                {
                    if (!mb.m_Started && !mb.m_StartQueued) EngineLoop.QueueStart(mb);
                    Messages.CallLifecycle(mb, "OnEnable");
                }
            }
            else if (!should && b.m_EnableDelivered)
            {
                b.m_EnableDelivered = false;
                if ((object)mb != null) Messages.CallLifecycle(mb, "OnDisable");
            }
            if (!active && (object)mb != null && mb.m_Coroutines != null && mb.m_Coroutines.Count > 0) mb.StopAllCoroutines();
        }

        internal static void RefreshTree(GameObject go)
        {
            foreach (Transform t in go.transform.SelfAndDescendants())
                foreach (Component c in t.m_GameObject.ComponentsSnapshot())
                    Refresh(c);
        }

        internal static void DisableForDestroy(Component c)
        {
            Behaviour b = c as Behaviour;
            if ((object)b == null || c.m_Destroyed || !b.m_EnableDelivered) return;
            b.m_EnableDelivered = false;
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb != null) Messages.CallLifecycle(mb, "OnDisable");
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb != null)
            {
                if (mb.m_Awoken) Messages.CallLifecycle(mb, "OnDestroy");
                mb.StopAllCoroutines();
                EngineLoop.CancelInvoke(mb, null);
            }
            c.m_Destroyed = true;
        }
    }

    // Finds and calls script methods by name, at any access level, declared in the script's classes.
    internal static class Messages
    {
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> s_Cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

        // Methods of that name, most derived first; stops at the engine's MonoBehaviour.
        static MethodInfo[] Candidates(Type type, string name)
        {
            lock (s_Cache)
            {
                Dictionary<string, MethodInfo[]> byName;
                if (!s_Cache.TryGetValue(type, out byName)) { byName = new Dictionary<string, MethodInfo[]>(); s_Cache[type] = byName; }
                MethodInfo[] found;
                if (byName.TryGetValue(name, out found)) return found;
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
                }
                found = list.ToArray();
                byName[name] = found;
                return found;
            }
        }

        internal static MethodInfo Find(Type type, string name, bool hasArg, object arg)
        {
            MethodInfo[] c = Candidates(type, name);
            if (c.Length == 0) return null;
            if (hasArg)
            {
                foreach (MethodInfo m in c)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) return m;
                }
            }
            foreach (MethodInfo m in c) if (m.GetParameters().Length == 0) return m;
            return null;
        }

        internal static bool Has(Type type, string name) { return Candidates(type, name).Length > 0; }

        static object InvokeMethod(MethodInfo m, object target, object arg)
        {
            object[] args = m.GetParameters().Length == 1 ? new object[] { arg } : null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, target as Object);
                return null;
            }
        }

        // Engine message (Awake, Start, Update, OnApplicationPause(bool), ...); IEnumerator results run as coroutines.
        internal static void CallLifecycle(MonoBehaviour target, string name) { CallLifecycle(target, name, false, null); }
        internal static void CallLifecycle(MonoBehaviour target, string name, bool hasArg, object arg)
        {
            MethodInfo m = Find(target.GetType(), name, hasArg, arg);
            if (m == null) return;
            object r = InvokeMethod(m, target, arg);
            IEnumerator e = r as IEnumerator;
            // A method returning IEnumerator is started as a coroutine here even when it is Awake;
            // Unity refuses a coroutine Awake, reports a script error and does not run its body.
            if (e != null && !target.m_Destroyed && target.gameObject.activeInHierarchy) target.StartCoroutine(e);
        }

        // Calls a named method and hands back its result (Invoke, StartCoroutine(string)).
        internal static object CallNamed(MonoBehaviour target, string name, object arg, bool hasArg)
        {
            MethodInfo m = Find(target.GetType(), name, hasArg, arg);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + name + " couldn't be called.");
                return null;
            }
            return InvokeMethod(m, target, arg);
        }

        internal static bool SendToObject(GameObject go, string name, object value)
        {
            bool found = false;
            foreach (Component c in go.ComponentsSnapshot())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if ((object)mb == null || mb.m_Destroyed) continue;
                MethodInfo m = Find(mb.GetType(), name, value != null, value);
                if (m == null) continue;
                found = true;
                InvokeMethod(m, mb, value);
            }
            return found;
        }

        internal static bool TypeNameMatches(Type t, string name)
        {
            return t.Name == name || t.FullName == name;
        }

        internal static Type FindTypeByName(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(name, false);
                if (t != null) return t;
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types) if (t != null && t.Name == name) return t;
            }
            return null;
        }
    }

    // Deep clone of a GameObject tree for Instantiate: components copied field by field, references into the tree remapped.
    internal static class Cloner
    {
        static readonly object KeepFresh = new object();

        internal static GameObject CloneTree(GameObject src, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneObjects(src, null, map, pairs);
            root.name = src.name + "(Clone)";
            foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);

            Transform st = src.transform, rt = root.transform;
            if ((object)parent != null)
            {
                rt.SetParent(parent, false);
                if (position.HasValue) { rt.position = position.Value; rt.rotation = rotation.Value; }
                else if (worldSpace) { rt.position = st.position; rt.rotation = st.rotation; }
            }
            else
            {
                if (position.HasValue) { rt.position = position.Value; rt.rotation = rotation.Value; }
                else if ((object)st.m_Parent != null) { rt.position = st.position; rt.rotation = st.rotation; }
            }
            root.m_ActiveSelf = src.m_ActiveSelf;
            Lifecycle.RefreshTree(root);
            return root;
        }

        static GameObject CloneObjects(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject dst = new GameObject(src.name);
            dst.m_ActiveSelf = (object)parent == null ? false : src.m_ActiveSelf; // root is switched on after the whole tree is built
            dst.tag = src.tag;
            dst.layer = src.layer;
            dst.isStatic = src.isStatic;
            dst.hideFlags = src.hideFlags;
            map[src] = dst;
            Transform st = src.transform;
            if (st is RectTransform) dst.AddComponent(typeof(RectTransform));
            Transform dt = dst.transform;
            map[st] = dt;
            if ((object)parent != null)
            {
                dt.m_Parent = parent;
                parent.m_Children.Add(dt);
            }
            CopyTransform(st, dt);
            foreach (Component c in src.ComponentsSnapshot())
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component d = dst.CreateComponent(c.GetType());
                map[c] = d;
                pairs.Add(new KeyValuePair<Component, Component>(c, d));
            }
            foreach (Transform ch in st.m_Children.ToArray())
                if (!ch.m_Destroyed) CloneObjects(ch.m_GameObject, dt, map, pairs);
            return dst;
        }

        static void CopyTransform(Transform s, Transform d)
        {
            d.m_LocalRotation = s.m_LocalRotation;
            d.m_LocalScale = s.m_LocalScale;
            RectTransform sr = s as RectTransform, dr = d as RectTransform;
            if ((object)sr != null && (object)dr != null)
            {
                dr.anchorMin = sr.anchorMin;
                dr.anchorMax = sr.anchorMax;
                dr.pivot = sr.pivot;
                dr.sizeDelta = sr.sizeDelta;
                dr.anchoredPosition3D = sr.anchoredPosition3D;
            }
            else d.m_LocalPosition = s.m_LocalPosition;
        }

        static readonly HashSet<Type> s_EngineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                if (s_EngineBases.Contains(t))
                {
                    if (t == typeof(Behaviour)) ((Behaviour)dst).m_Enabled = ((Behaviour)src).m_Enabled;
                    continue;
                }
                CopyDeclaredFields(t, src, dst, map, 0);
            }
        }

        // Engine types keep all their state; script types copy what Unity serializes
        // (public or [SerializeField], not [NonSerialized]); the rest keeps the constructor's value.
        static void CopyDeclaredFields(Type t, object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            bool engine = t.Assembly == typeof(Object).Assembly;
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                if (!engine && (f.IsInitOnly || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)))) continue;
                object v = CloneValue(f.GetValue(src), map, depth, engine);
                if (ReferenceEquals(v, KeepFresh)) continue;
                f.SetValue(dst, v);
            }
        }

        static bool IsSerializableClass(Type t)
        {
            return t.IsClass && !typeof(Delegate).IsAssignableFrom(t) && !t.IsAbstract && Attribute.IsDefined(t, typeof(SerializableAttribute), false)
                && (t.Namespace == null || !t.Namespace.StartsWith("System"));
        }

        // Element types Unity serializes in arrays and lists.
        static bool IsSerializableElement(Type e)
        {
            return e.IsValueType || e == typeof(string) || typeof(Object).IsAssignableFrom(e) || IsSerializableClass(e);
        }

        // Value for the clone's field: KeepFresh leaves what the clone's constructor set.
        static object CloneValue(object v, Dictionary<Object, Object> map, int depth, bool engine)
        {
            if (v == null) return null;
            Object uo = v as Object;
            if ((object)uo != null)
            {
                Object m;
                return map.TryGetValue(uo, out m) ? m : uo;
            }
            Type vt = v.GetType();
            if (vt.IsValueType || v is string || v is Type) return v;
            if (v is Delegate || depth > 8) return KeepFresh;
            Array arr = v as Array;
            Type elem = arr != null ? vt.GetElementType()
                : vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>) ? vt.GetGenericArguments()[0] : null;
            if (elem != null)
            {
                if (typeof(Delegate).IsAssignableFrom(elem)) return KeepFresh;
                if (!engine && !IsSerializableElement(elem)) return KeepFresh;
                if (arr != null)
                {
                    Array copy = (Array)arr.Clone();
                    if (!elem.IsValueType && arr.Rank == 1)
                        for (int i = 0; i < copy.Length; i++)
                        {
                            object e = CloneValue(arr.GetValue(i), map, depth + 1, engine);
                            copy.SetValue(ReferenceEquals(e, KeepFresh) ? arr.GetValue(i) : e, i);
                        }
                    return copy;
                }
                IList src = (IList)v;
                IList list = (IList)Activator.CreateInstance(vt, src.Count);
                foreach (object o in src)
                {
                    object e = CloneValue(o, map, depth + 1, engine);
                    list.Add(ReferenceEquals(e, KeepFresh) ? o : e);
                }
                return list;
            }
            if (IsSerializableClass(vt))
            {
                object copy = RuntimeHelpers.GetUninitializedObject(vt);
                ConstructorInfo ctor = vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (ctor != null) { try { ctor.Invoke(copy, null); } catch (Exception) { } }
                for (Type t = vt; t != null && t != typeof(object); t = t.BaseType) CopyDeclaredFields(t, v, copy, map, depth + 1);
                return copy;
            }
            if (engine)
            {
                // Engine-side collections (dictionaries, sets, ...) are copied shallowly when they can be.
                if (v is IEnumerable)
                {
                    try { return Activator.CreateInstance(vt, v); } catch (Exception) { }
                }
                return v;
            }
            return KeepFresh;
        }
    }
}
