using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The NGUI resource front for scripts and for code running outside play mode: atlases, fonts,
/// icons and shaders by name. In play the work goes to ResCommon's hooks (UIResourceManager);
/// otherwise it finds the already loaded UIAtlas / UIFont objects by name.
/// </summary>
public class UILoader
{
    public enum LResourceType
    {
        Unknown,
        Atlas,
        Font,
        Texture,
        Prefab,
        Icon,
    }

    /// <summary>A resource file of a panel: path, size and kind.</summary>
    public class LResourceData
    {
        public string mPath = string.Empty;
        public int mSize;
        public LResourceType mType = LResourceType.Unknown;

        public static LResourceData Create(string path, int size)
        {
            LResourceData d = new LResourceData();
            d.mPath = path;
            d.mSize = size;
            string lower = path != null ? path.ToLowerInvariant() : string.Empty;
            if (lower.Contains("atlas")) d.mType = LResourceType.Atlas;
            else if (lower.Contains("font")) d.mType = LResourceType.Font;
            else if (lower.Contains("icon")) d.mType = LResourceType.Icon;
            else if (lower.Contains("texture")) d.mType = LResourceType.Texture;
            else d.mType = LResourceType.Prefab;
            return d;
        }
    }

    /// <summary>A panel (or icon set) with the resources it depends on.</summary>
    public class LUIResourceData
    {
        public string mName = string.Empty;
        public LResourceData mPanelData;
        public List<LResourceData> mDependence = new List<LResourceData>();
        public List<LResourceData> mDependencePrefabs = new List<LResourceData>();
    }

    /// <summary>Icon sets by name.</summary>
    public class LUIIconData
    {
        public Dictionary<string, LUIResourceData> mIconDatas = new Dictionary<string, LUIResourceData>();

        public void Clear()
        {
            mIconDatas.Clear();
        }

        public bool Contains(string name)
        {
            return name != null && mIconDatas.ContainsKey(name);
        }

        public LUIResourceData GetData(string name)
        {
            LUIResourceData d;
            if (name != null && mIconDatas.TryGetValue(name, out d)) return d;
            return null;
        }
    }

    /// <summary>An atlas name and a sprite name.</summary>
    public class SpriteSet
    {
        public string atlas;
        public string sprite;

        public SpriteSet(string atlas, string sprite)
        {
            this.atlas = atlas;
            this.sprite = sprite;
        }
    }

    private static UILoader mInstance;
    public static UILoader instance { get { return mInstance; } }

    private List<string> mAtlas = new List<string>();
    private LUIIconData mIconData = new LUIIconData();

    /// <summary>Names of the atlases GetSprite searches.</summary>
    public List<string> Atlas { get { return mAtlas; } }
    public LUIIconData iconData { get { return mIconData; } }

    public static void CreateInstance()
    {
        if (mInstance == null)
        {
            mInstance = new UILoader();
            mInstance.Awake();
        }
    }

    public void Awake()
    {
        mInstance = this;
    }

    /// <summary>A loaded component of type T on an object named name (atlases and fonts are prefabs named after themselves).</summary>
    public T GetResource<T>(string name) where T : Component
    {
        if (string.IsNullOrEmpty(name)) return null;
        Object[] all = Resources.FindObjectsOfTypeAll(typeof(T));
        if (all == null) return null;
        for (int i = 0; i < all.Length; ++i)
        {
            T c = all[i] as T;
            if (c != null && c.name == name) return c;
        }
        return null;
    }

    public UIAtlas GetAtlas(GameObject obj, string name, voidDelegate fun)
    {
        if (Application.isPlaying && ResCommon.instance.getAtlas != null)
        {
            return ResCommon.instance.getAtlas(obj, name, fun);
        }
        UIAtlas atlas = GetResource<UIAtlas>(name);
        if (atlas != null && fun != null) fun();
        return atlas;
    }

    public UIAtlas GetResource_Ex(string name, voidDelegate fun)
    {
        return GetAtlas(null, name, fun);
    }

    public void GetIcon(UITexture t, string iconName, string iconPath, voidDelegate fun)
    {
        if (ResCommon.instance.getIcon != null)
        {
            ResCommon.instance.getIcon(t, iconName, iconPath, fun);
        }
        else if (fun != null)
        {
            fun();
        }
    }

    public UIFont GetFont(string name)
    {
        return GetResource<UIFont>(name);
    }

    public UIFont GetFont_Ex(string name, voidDelegate fun)
    {
        UIFont font = GetFont(name);
        if (fun != null) fun();
        return font;
    }

    /// <summary>Finds the atlas holding spriteName (the given one first, then the Atlas list) and puts it on sp.</summary>
    public void GetSprite(string spriteName, ref UIAtlas atlas, ref List<string> spriteNames, UISprite sp, voidDelegate fun)
    {
        UIAtlas found = null;
        if (atlas != null && atlas.GetSprite(spriteName) != null)
        {
            found = atlas;
        }
        else
        {
            for (int i = 0; i < mAtlas.Count && found == null; ++i)
            {
                UIAtlas a = GetAtlas(null, mAtlas[i], null);
                if (a != null && a.GetSprite(spriteName) != null) found = a;
            }
        }
        if (found != null)
        {
            atlas = found;
            if (spriteNames == null) spriteNames = new List<string>();
            if (!spriteNames.Contains(spriteName)) spriteNames.Add(spriteName);
            if (sp != null)
            {
                sp.atlas = found;
                sp.spriteName = spriteName;
            }
        }
        if (fun != null) fun();
    }

    public Shader FindShader(string name)
    {
        return FindShader(name, true);
    }

    public Shader FindShader(string name, bool filterShaderLoaded)
    {
        if (ResCommon.instance.findShader != null)
        {
            return ResCommon.instance.findShader(name, filterShaderLoaded);
        }
        return Shader.Find(name);
    }
}
