// Stand-in for the Unity engine: SceneManager and Scene (there are no engine scenes: a load only completes and names the active scene).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal string m_Name;
        internal int m_Index;

        public string name { get { return m_Name ?? ""; } }
        public string path { get { return "Assets/" + name + ".unity"; } }
        public int buildIndex { get { return m_Index; } }
        public bool isLoaded { get { return m_Name != null; } }
        public bool isDirty { get { return false; } }
        public int rootCount { get { return GetRootGameObjects().Length; } }
        public bool IsValid() { return m_Name != null; }
        public int handle { get { return m_Index; } }

        /// <summary>The scene's root objects: every root in the running world belongs to the active scene here.</summary>
        public GameObject[] GetRootGameObjects()
        {
            var r = new List<GameObject>();
            foreach (var o in Object.FindObjectsOfType<Transform>())
                if (o != null && o.parent == null) r.Add(o.gameObject);
            return r.ToArray();
        }

        public static bool operator ==(Scene a, Scene b) { return a.m_Name == b.m_Name && a.m_Index == b.m_Index; }
        public static bool operator !=(Scene a, Scene b) { return !(a == b); }
        public override bool Equals(object o) { return o is Scene && this == (Scene)o; }
        public override int GetHashCode() { return (m_Name ?? "").GetHashCode() ^ m_Index; }
    }

    public static class SceneManager
    {
        static Scene s_Active = new Scene { m_Name = "Main", m_Index = 0 };

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        /// <summary>
        /// Both counts are always 1 in this stub; Unity counts the loaded scenes and the scenes in
        /// the build settings.
        /// </summary>
        public static int sceneCount { get { return 1; } }
        public static int sceneCountInBuildSettings { get { return 1; } }

        public static Scene GetActiveScene() { return s_Active; }
        public static bool SetActiveScene(Scene scene) { Activate(scene); return true; }
        public static Scene GetSceneAt(int index) { return s_Active; }
        public static Scene GetSceneByName(string name) { return name == s_Active.name ? s_Active : default(Scene); }
        public static Scene GetSceneByBuildIndex(int buildIndex) { return buildIndex == s_Active.buildIndex ? s_Active : default(Scene); }

        static Scene Named(string name, int index) { return new Scene { m_Name = name ?? "", m_Index = index }; }

        static void Activate(Scene scene)
        {
            var old = s_Active;
            s_Active = scene;
            if (old != scene) activeSceneChanged?.Invoke(old, scene);
        }

        static void Loaded(Scene scene, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single) Activate(scene);
            sceneLoaded?.Invoke(scene, mode);
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        /// <summary>
        /// The load completes during this call, so activeSceneChanged (Single mode, new scene) and
        /// sceneLoaded fire before it returns; Unity completes LoadScene in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Loaded(Named(sceneName, 0), mode); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { Loaded(Named("Scene" + sceneBuildIndex, sceneBuildIndex), mode); }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Async(Named(sceneName, 0), mode); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return Async(Named("Scene" + sceneBuildIndex, sceneBuildIndex), mode); }

        /// <summary>
        /// sceneUnloaded fires at once, before the returned operation completes; Unity raises it
        /// when the scene is actually unloaded.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName) { sceneUnloaded?.Invoke(Named(sceneName, 0)); return AsyncOperation.NextFrame(new SceneLoad()); }
        public static AsyncOperation UnloadSceneAsync(Scene scene) { sceneUnloaded?.Invoke(scene); return AsyncOperation.NextFrame(new SceneLoad()); }

        static AsyncOperation Async(Scene scene, LoadSceneMode mode)
        {
            var op = new SceneLoad { scene = scene, mode = mode, m_NeedsActivation = true, notify = true };
            return AsyncOperation.NextFrame(op);
        }

        /// <summary>A scene load that reports the scene when it completes.</summary>
        sealed class SceneLoad : AsyncOperation
        {
            public Scene scene; public LoadSceneMode mode; public bool notify;
            internal override void OnDone() { if (notify) Loaded(scene, mode); }
        }

        /// <summary>
        /// Does nothing here; Unity moves the root object into the given scene.
        /// </summary>
        public static void MoveGameObjectToScene(GameObject go, Scene scene) { }
        public static Scene CreateScene(string sceneName) { return Named(sceneName, -1); }
    }
}
