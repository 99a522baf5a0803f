// Stand-in for the Unity engine: GameObject, Component, Behaviour and MonoBehaviour (object model, component lookup, messages, lifecycle).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        static readonly List<GameObject> s_All = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroyOnLoad;
        internal bool m_IsTemplate; // part of an asset (prefab) tree: no messages, not in scene searches
        string m_Name;
        string m_Tag = "Untagged";
        int m_Layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            m_Name = name ?? string.Empty;
            Transform t = new Transform();
            t.m_GameObject = this;
            m_Components.Add(t);
            lock (s_All) s_All.Add(this);
            if (components != null)
                foreach (Type c in components) AddComponent(c);
        }

        internal override string GetNameInternal() { return m_Name; }
        internal override void SetNameInternal(string value) { m_Name = value ?? string.Empty; }

        // Makes a finished tree an asset template: it leaves the scene list and receives no messages.
        internal static void MarkAsTemplate(GameObject root)
        {
            foreach (Transform t in root.transform.SelfAndDescendants())
            {
                t.m_GameObject.m_IsTemplate = true;
                lock (s_All) s_All.Remove(t.m_GameObject);
            }
        }

        internal static List<GameObject> AllObjects()
        {
            lock (s_All) return new List<GameObject>(s_All);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)m_Components[0]; } }
        /// <summary>
        /// Any non-empty string is stored as the tag, and null or empty becomes Untagged. Unity
        /// instead reports an error for a tag that is not defined in its tag manager.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; } }
        /// <summary>
        /// Any integer is stored here. Unity accepts only layers 0 to 31 and logs an error for
        /// anything else.
        /// </summary>
        public int layer { get { return m_Layer; } set { m_Layer = value; } }
        /// <summary>
        /// This is a plain string comparison, so a tag that is not defined simply gives false here,
        /// while Unity reports it as an error.
        /// </summary>
        public bool CompareTag(string tag) { return m_Tag == tag; }
        public bool isStatic { get; set; }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed) return false;
                for (Transform t = transform; (object)t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }
        [Obsolete("use activeSelf/SetActive")]
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed) return;
            m_ActiveSelf = value;
            Lifecycle.RefreshTree(this);
        }
        [Obsolete] public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in transform.SelfAndDescendants()) t.m_GameObject.m_ActiveSelf = state;
            Lifecycle.RefreshTree(this);
        }

        internal List<Component> ComponentsSnapshot() { return new List<Component>(m_Components); }

        // ---- AddComponent ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType == null) throw new ArgumentNullException("componentType");
            if (m_Destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
            if (!typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract || componentType.IsInterface)
            {
                Debug.LogError("AddComponent with a non-component type: " + componentType.FullName);
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform) && !(transform is RectTransform)) ReplaceTransformWithRect();
                return transform;
            }
            // Only RequireComponent is honoured here. DisallowMultipleComponent is not checked, so
            // a second copy of such a component is added, where Unity refuses to add it.
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type rt in new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (rt != null && rt != componentType && (object)GetComponent(rt) == null) AddComponent(rt);
            }
            Component c = CreateComponent(componentType);
            Lifecycle.Refresh(c);
            return c;
        }
        [Obsolete] public Component AddComponent(string className)
        {
            Type t = Messages.FindTypeByName(className);
            return t == null ? null : AddComponent(t);
        }

        // Creates the component object (constructor run with gameObject already set) without lifecycle calls.
        internal Component CreateComponent(Type componentType)
        {
            Component c = (Component)RuntimeHelpers.GetUninitializedObject(componentType);
            c.m_GameObject = this;
            m_Components.Add(c);
            ConstructorInfo ctor = componentType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                if (ctor != null) ctor.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            c.OnCreatedByEngine();
            return c;
        }

        void ReplaceTransformWithRect()
        {
            Transform old = transform;
            RectTransform rt = new RectTransform();
            rt.m_GameObject = this;
            rt.m_LocalRotation = old.m_LocalRotation;
            rt.m_LocalScale = old.m_LocalScale;
            rt.m_Parent = old.m_Parent;
            if ((object)old.m_Parent != null)
            {
                int i = old.m_Parent.m_Children.IndexOf(old);
                old.m_Parent.m_Children[i] = rt;
            }
            rt.m_Children.AddRange(old.m_Children);
            foreach (Transform ch in rt.m_Children) ch.m_Parent = rt;
            old.m_Children.Clear();
            rt.SetLocalPositionRaw(old.m_LocalPosition);
            m_Components[0] = rt;
            old.m_Destroyed = true;
        }

        // ---- GetComponent family ----
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            if (type == null) return null;
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && Messages.TypeNameMatches(c.GetType(), type)) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null && !(component is Object o && o == null); }
        public bool TryGetComponent(Type type, out Component component) { component = GetComponent(type); return (object)component != null; }

        public T[] GetComponents<T>() { List<T> l = new List<T>(); GetComponents(l); return l.ToArray(); }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in m_Components) if (!c.m_Destroyed && c is T) results.Add((T)(object)c);
        }
        public Component[] GetComponents(Type type) { List<Component> l = new List<Component>(); GetComponents(type, l); return l.ToArray(); }
        public void GetComponents(Type type, List<Component> results)
        {
            results.Clear();
            foreach (Component c in m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) results.Add(c);
        }

        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            foreach (Transform t in transform.SelfAndDescendants())
            {
                GameObject g = t.m_GameObject;
                if (!includeInactive && !g.activeInHierarchy) continue;
                Component c = g.GetComponent(type);
                if ((object)c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { List<T> l = new List<T>(); GetComponentsInChildren(includeInactive, l); return l.ToArray(); }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            foreach (Transform t in transform.SelfAndDescendants())
            {
                GameObject g = t.m_GameObject;
                if (!includeInactive && !g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components) if (!c.m_Destroyed && c is T) results.Add((T)(object)c);
            }
        }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> l = new List<Component>();
            foreach (Transform t in transform.SelfAndDescendants())
            {
                GameObject g = t.m_GameObject;
                if (!includeInactive && !g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) l.Add(c);
            }
            return l.ToArray();
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T), false); }
        public T GetComponentInParent<T>(bool includeInactive) { return (T)(object)GetComponentInParent(typeof(T), includeInactive); }
        public Component GetComponentInParent(Type type) { return GetComponentInParent(type, false); }
        public Component GetComponentInParent(Type type, bool includeInactive)
        {
            for (Transform t = transform; (object)t != null; t = t.m_Parent)
            {
                GameObject g = t.m_GameObject;
                if (!includeInactive && !g.activeInHierarchy) continue;
                Component c = g.GetComponent(type);
                if ((object)c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { List<T> l = new List<T>(); GetComponentsInParent(includeInactive, l); return l.ToArray(); }
        public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            for (Transform t = transform; (object)t != null; t = t.m_Parent)
            {
                GameObject g = t.m_GameObject;
                if (!includeInactive && !g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components) if (!c.m_Destroyed && c is T) results.Add((T)(object)c);
            }
        }
        public Component[] GetComponentsInParent(Type type) { return GetComponentsInParent(type, false); }
        public Component[] GetComponentsInParent(Type type, bool includeInactive)
        {
            List<Component> l = new List<Component>();
            for (Transform t = transform; (object)t != null; t = t.m_Parent)
            {
                GameObject g = t.m_GameObject;
                if (!includeInactive && !g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) l.Add(c);
            }
            return l.ToArray();
        }

        // ---- Messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool found = Messages.SendToObject(this, methodName, value);
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool found = false;
            for (Transform t = transform; (object)t != null; t = t.m_Parent)
                found |= Messages.SendToObject(t.m_GameObject, methodName, value);
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool found = false;
            foreach (Transform t in transform.SelfAndDescendants())
                if (t.m_GameObject.activeInHierarchy) found |= Messages.SendToObject(t.m_GameObject, methodName, parameter);
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        // ---- Find ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rootOnly = name[0] == '/';
            string path = rootOnly ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            string rest = slash < 0 ? null : path.Substring(slash + 1);
            foreach (GameObject g in AllObjects())
            {
                if (g.m_Destroyed || g.m_Name != first) continue;
                if (rootOnly && (object)g.transform.m_Parent != null) continue;
                if (!g.activeInHierarchy) continue;
                if (rest == null) return g;
                Transform t = g.transform.Find(rest);
                if ((object)t != null && t.m_GameObject.activeInHierarchy) return t.m_GameObject;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        /// <summary>
        /// A tag that is not defined gives null here, while Unity throws for a tag missing from its
        /// tag manager.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject g in AllObjects())
                if (!g.m_Destroyed && g.m_Tag == tag && g.activeInHierarchy) return g;
            return null;
        }
        /// <summary>
        /// A tag that is not defined gives an empty array here, while Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> l = new List<GameObject>();
            foreach (GameObject g in AllObjects())
                if (!g.m_Destroyed && g.m_Tag == tag && g.activeInHierarchy) l.Add(g);
            return l.ToArray();
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject g = new GameObject(type.ToString());
            // Components are added only when their types exist in this assembly, and no mesh or
            // material is assigned, unlike Unity. A Cylinder gets a BoxCollider here, while Unity
            // gives it a CapsuleCollider.
            foreach (string n in new string[] { "UnityEngine.MeshFilter", "UnityEngine.MeshRenderer", type == PrimitiveType.Sphere ? "UnityEngine.SphereCollider" : type == PrimitiveType.Capsule ? "UnityEngine.CapsuleCollider" : type == PrimitiveType.Plane || type == PrimitiveType.Quad ? "UnityEngine.MeshCollider" : "UnityEngine.BoxCollider" })
            {
                Type t = typeof(GameObject).Assembly.GetType(n);
                if (t != null) g.AddComponent(t);
            }
            return g;
        }

        // ---- Destruction ----
        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            List<Transform> tree = new List<Transform>(transform.SelfAndDescendants());
            // OnDisable for everything that is enabled, then OnDestroy.
            foreach (Transform t in tree)
                foreach (Component c in t.m_GameObject.ComponentsSnapshot())
                    Lifecycle.DisableForDestroy(c);
            foreach (Transform t in tree)
                foreach (Component c in t.m_GameObject.ComponentsSnapshot())
                    Lifecycle.DestroyComponent(c);
            Transform root = transform;
            if ((object)root.m_Parent != null)
            {
                root.m_Parent.m_Children.Remove(root);
                root.m_Parent = null;
            }
            foreach (Transform t in tree)
            {
                GameObject g = t.m_GameObject;
                g.m_Destroyed = true;
                t.m_Destroyed = true;
                lock (s_All) s_All.Remove(g);
            }
        }

        internal static void UnloadSceneObjects()
        {
            foreach (GameObject g in AllObjects())
                if (!g.m_Destroyed && (object)g.transform.m_Parent == null && !g.m_DontDestroyOnLoad) g.DestroyNow();
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public Component() { }

        internal virtual void OnCreatedByEngine() { }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return (object)m_GameObject == null ? null : m_GameObject.transform; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
        public bool CompareTag(string tag) { return m_GameObject.tag == tag; }

        internal override string GetNameInternal() { return (object)m_GameObject == null ? base.GetNameInternal() : m_GameObject.name; }
        internal override void SetNameInternal(string value) { if ((object)m_GameObject == null) base.SetNameInternal(value); else m_GameObject.name = value; }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public bool TryGetComponent<T>(out T component) { return m_GameObject.TryGetComponent(out component); }
        public bool TryGetComponent(Type type, out Component component) { return m_GameObject.TryGetComponent(type, out component); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { m_GameObject.GetComponents(results); }
        public Component[] GetComponents(Type type) { return m_GameObject.GetComponents(type); }
        public void GetComponents(Type type, List<Component> results) { m_GameObject.GetComponents(type, results); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type t) { return m_GameObject.GetComponentInChildren(t); }
        public Component GetComponentInChildren(Type t, bool includeInactive) { return m_GameObject.GetComponentInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(List<T> results) { m_GameObject.GetComponentsInChildren(results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { m_GameObject.GetComponentsInChildren(includeInactive, result); }
        public Component[] GetComponentsInChildren(Type t) { return m_GameObject.GetComponentsInChildren(t); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return m_GameObject.GetComponentsInChildren(t, includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
        public T GetComponentInParent<T>(bool includeInactive) { return m_GameObject.GetComponentInParent<T>(includeInactive); }
        public Component GetComponentInParent(Type t) { return m_GameObject.GetComponentInParent(t); }
        public T[] GetComponentsInParent<T>() { return m_GameObject.GetComponentsInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { return m_GameObject.GetComponentsInParent<T>(includeInactive); }
        public void GetComponentsInParent<T>(bool includeInactive, List<T> results) { m_GameObject.GetComponentsInParent(includeInactive, results); }
        public Component[] GetComponentsInParent(Type t) { return m_GameObject.GetComponentsInParent(t); }
        public Component[] GetComponentsInParent(Type t, bool includeInactive) { return m_GameObject.GetComponentsInParent(t, includeInactive); }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName) { m_GameObject.SendMessageUpwards(methodName); }
        public void SendMessageUpwards(string methodName, object value) { m_GameObject.SendMessageUpwards(methodName, value); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { m_GameObject.SendMessageUpwards(methodName, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessageUpwards(methodName, value, options); }
        public void BroadcastMessage(string methodName) { m_GameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { m_GameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, parameter, options); }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            if (this is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            Lifecycle.DisableForDestroy(this);
            Lifecycle.DestroyComponent(this);
            if ((object)m_GameObject != null) m_GameObject.m_Components.Remove(this);
        }

        internal override Object CloneObject()
        {
            throw new InvalidOperationException("components are cloned with their GameObject");
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;
        internal bool m_Awoken;
        internal bool m_EnableDelivered;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (!m_Destroyed) Lifecycle.Refresh(this);
            }
        }
        public bool isActiveAndEnabled
        {
            get { return !m_Destroyed && m_Enabled && (object)m_GameObject != null && !m_GameObject.m_IsTemplate && m_GameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Started;
        internal bool m_StartQueued;
        internal List<Coroutine> m_Coroutines;

        internal override void OnCreatedByEngine() { EngineLoop.Register(this); }

        public bool useGUILayout { get; set; }
        public bool runInEditMode { get; set; }

        public static void print(object message) { Debug.Log(message); }

        // ---- Invoke ----
        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineLoop.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { EngineLoop.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return EngineLoop.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }

        // ---- Coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_Destroyed || (object)m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine, null);
            if (m_Coroutines == null) m_Coroutines = new List<Coroutine>();
            m_Coroutines.Add(co);
            EngineLoop.StartCoroutineNow(co);
            return co;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            object r = Messages.CallNamed(this, methodName, value, value != null);
            IEnumerator e = r as IEnumerator;
            if (e == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            Coroutine co = StartCoroutine(e);
            if (co != null) co.m_MethodName = methodName;
            return co;
        }
        [Obsolete] public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public void StopCoroutine(IEnumerator routine)
        {
            if (m_Coroutines == null || routine == null) return;
            foreach (Coroutine c in m_Coroutines.ToArray()) if (c.m_Root == routine) c.Stop();
        }
        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.m_Owner == this) routine.Stop();
        }
        public void StopCoroutine(string methodName)
        {
            if (m_Coroutines == null) return;
            foreach (Coroutine c in m_Coroutines.ToArray()) if (c.m_MethodName == methodName) c.Stop();
        }
        public void StopAllCoroutines()
        {
            if (m_Coroutines == null) return;
            foreach (Coroutine c in m_Coroutines.ToArray()) c.Stop();
            m_Coroutines.Clear();
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException() { }
        public MissingReferenceException(string message) : base(message) { }
    }
    public class MissingComponentException : Exception
    {
        public MissingComponentException() { }
        public MissingComponentException(string message) : base(message) { }
    }
    public class UnassignedReferenceException : Exception
    {
        public UnassignedReferenceException() { }
        public UnassignedReferenceException(string message) : base(message) { }
    }
}
