// Stand-in for the Unity engine: Resources (reads <streamingAssets>/Resources/<path>.json in the bundle format, .txt/.bytes as TextAsset, .png/.jpg as Texture2D).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, AssetDocument> s_Docs = new Dictionary<string, AssetDocument>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Object> s_Files = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        static string Root { get { return Path.Combine(Application.streamingAssetsPath, "Resources"); } }

        /// <summary>The asset at that path: the named (or main) asset of path.json, or a plain file.</summary>
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            path = path.Replace('\\', '/').TrimStart('/');
            var type = systemTypeInstance ?? typeof(Object);
            lock (s_Docs)
            {
                var doc = Doc(path);
                if (doc != null)
                {
                    string last = Path.GetFileName(path);
                    foreach (var o in doc.assets)
                    {
                        var r = AssetDocument.Match(o, last, type);
                        if (r != null) return r;
                    }
                    return doc.main != null ? AssetDocument.Match(doc.main, null, type) : null;
                }
                var f = FileAsset(path);
                return f != null ? AssetDocument.Match(f, null, type) : null;
            }
        }

        static AssetDocument Doc(string path)
        {
            AssetDocument d;
            if (s_Docs.TryGetValue(path, out d)) return d;
            string p = Path.Combine(Root, path + ".json");
            if (!File.Exists(p)) return null;
            d = AssetDocument.Read(File.ReadAllBytes(p), Path.GetDirectoryName(p), p);
            if (d != null) { d.ResolveAtLoad(); s_Docs[path] = d; }
            return d;
        }

        static Object FileAsset(string path)
        {
            Object o;
            if (s_Files.TryGetValue(path, out o) && o != null) return o;
            foreach (var ext in new[] { ".txt", ".bytes", ".xml", ".csv", ".lua", ".png", ".jpg" })
            {
                string p = Path.Combine(Root, path + ext);
                if (!File.Exists(p)) continue;
                var data = File.ReadAllBytes(p);
                if (ext == ".png" || ext == ".jpg")
                {
                    var t = new Texture2D(2, 2);
                    t.LoadImage(data);
                    o = t;
                }
                else o = new TextAsset(data);
                o.name = Path.GetFileName(path);
                s_Files[path] = o;
                return o;
            }
            return null;
        }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var a = LoadAll(path, typeof(T));
            var r = new T[a.Length];
            for (int i = 0; i < a.Length; i++) r[i] = (T)a[i];
            return r;
        }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var r = new List<Object>();
            path = (path ?? "").Replace('\\', '/').Trim('/');
            var type = systemTypeInstance ?? typeof(Object);
            string dir = Path.Combine(Root, path);
            if (Directory.Exists(dir))
            {
                foreach (var f in Directory.GetFiles(dir))
                {
                    var rel = (path.Length > 0 ? path + "/" : "") + Path.GetFileNameWithoutExtension(f);
                    lock (s_Docs)
                    {
                        var doc = f.EndsWith(".json", StringComparison.OrdinalIgnoreCase) ? Doc(rel) : null;
                        if (doc != null) { foreach (var o in doc.assets) { var m = AssetDocument.Match(o, null, type); if (m != null) r.Add(m); } }
                        else { var o = FileAsset(rel); if (o != null && AssetDocument.Match(o, null, type) != null) r.Add(o); }
                    }
                }
            }
            else
            {
                var o = Load(path, type);
                if (o != null) r.Add(o);
            }
            return r.ToArray();
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            return AsyncOperation.Now(new ResourceRequest { m_Asset = Load(path, type) });
        }

        public static T GetBuiltinResource<T>(string path) where T : Object { return (T)GetBuiltinResource(typeof(T), path); }
        public static Object GetBuiltinResource(Type type, string path)
        {
            if (type == typeof(Font)) return new Font(Path.GetFileNameWithoutExtension(path));
            if (type == typeof(Shader)) return Shader.Find(path);
            return null;
        }

        /// <summary>Forgets a loaded non-GameObject asset (it is read again on the next Load).</summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            if (assetToUnload == null) return;
            if (assetToUnload is GameObject || assetToUnload is Component)
                throw new ArgumentException("UnloadAsset may only be used on individual assets and can not be used on GameObject's / Components or AssetBundles");
            lock (s_Docs)
            {
                foreach (var k in new List<string>(s_Files.Keys))
                    if (ReferenceEquals(s_Files[k], assetToUnload)) s_Files.Remove(k);
            }
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return AsyncOperation.Now(new AsyncOperation());
        }

        /// <summary>Every object of the type: scene objects (also inactive), templates and assets of loaded bundles and Resources, shaders.</summary>
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            var seen = new HashSet<Object>();
            var r = new List<Object>();
            Action<Object> add = o => { if (o != null && type.IsInstanceOfType(o) && seen.Add(o)) r.Add(o); };
            foreach (var o in Object.EnumerateLive(type, true)) add(o);
            var roots = new List<Object>();
            foreach (var b in AssetBundle.GetAllLoadedAssetBundles()) roots.AddRange(b.Assets);
            lock (s_Docs)
            {
                foreach (var d in s_Docs.Values) roots.AddRange(d.assets);
                roots.AddRange(s_Files.Values);
            }
            foreach (var o in roots)
            {
                var go = o as GameObject;
                if (go != null)
                {
                    foreach (var t in go.GetComponentsInChildren<Transform>(true))
                    {
                        add(t.gameObject);
                        foreach (var c in t.gameObject.GetComponents<Component>()) add(c);
                    }
                }
                else add(o);
            }
            if (type.IsAssignableFrom(typeof(Shader))) foreach (var s in Shader.All()) add(s);
            // Like Unity, the array is of the asked type, so callers may cast it (Texture[]).
            var typed = (Object[])Array.CreateInstance(typeof(Object).IsAssignableFrom(type) ? type : typeof(Object), r.Count);
            r.CopyTo(typed);
            return typed;
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            var a = FindObjectsOfTypeAll(typeof(T));
            var r = new T[a.Length];
            for (int i = 0; i < a.Length; i++) r[i] = (T)a[i];
            return r;
        }
    }
}
