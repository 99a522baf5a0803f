// Replacement for NGUI's sprites: UISpriteData, UIAtlas, UIBasicSprite, UISprite, UITexture, UI2DSprite and the sprite animations.
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>Where a sprite sits on its atlas texture, with border and padding.</summary>
[Serializable]
public class UISpriteData
{
	public string name = "Sprite";
	public int x = 0;
	public int y = 0;
	public int width = 0;
	public int height = 0;
	public int borderLeft = 0;
	public int borderRight = 0;
	public int borderTop = 0;
	public int borderBottom = 0;
	public int paddingLeft = 0;
	public int paddingRight = 0;
	public int paddingTop = 0;
	public int paddingBottom = 0;

	public bool hasBorder { get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; } }
	public bool hasPadding { get { return (paddingLeft | paddingRight | paddingTop | paddingBottom) != 0; } }

	public void SetRect(int x, int y, int width, int height)
	{
		this.x = x; this.y = y; this.width = width; this.height = height;
	}

	public void SetPadding(int left, int bottom, int right, int top)
	{
		paddingLeft = left; paddingBottom = bottom; paddingRight = right; paddingTop = top;
	}

	public void SetBorder(int left, int bottom, int right, int top)
	{
		borderLeft = left; borderBottom = bottom; borderRight = right; borderTop = top;
	}

	public void CopyFrom(UISpriteData sd)
	{
		name = sd.name;
		x = sd.x; y = sd.y; width = sd.width; height = sd.height;
		borderLeft = sd.borderLeft; borderRight = sd.borderRight; borderTop = sd.borderTop; borderBottom = sd.borderBottom;
		paddingLeft = sd.paddingLeft; paddingRight = sd.paddingRight; paddingTop = sd.paddingTop; paddingBottom = sd.paddingBottom;
	}

	public void CopyBorderFrom(UISpriteData sd)
	{
		borderLeft = sd.borderLeft; borderRight = sd.borderRight; borderTop = sd.borderTop; borderBottom = sd.borderBottom;
	}
}

/// <summary>A texture atlas: the material and the list of sprites on it.</summary>
public class UIAtlas : MonoBehaviour
{
	public delegate Dictionary<GameObject, string> delGetSpriteAtlasMap();

	// Project extension: gives the atlas the map of objects to resource names (UIResourceManager).
	public static delGetSpriteAtlasMap DelGetSpriteAtlasMap;

	[SerializeField] Material material;
	[SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
	[SerializeField] float mPixelSize = 1f;
	[SerializeField] UIAtlas mReplacement;
	[NonSerialized] Dictionary<string, int> mSpriteIndices = new Dictionary<string, int>();

	// Project extensions: cache time of the atlas resource, grey copy of the material,
	// texture kept as a separate png, filter mode of a texture set at load.
	public float CacheTime = 0f;
	[NonSerialized] public Material grayMaterial;
	public bool beWithPng = false;
	public FilterMode filterMode = FilterMode.Bilinear;

	public Material spriteMaterial
	{
		get { return (mReplacement != null) ? mReplacement.spriteMaterial : material; }
		set
		{
			if (mReplacement != null) mReplacement.spriteMaterial = value;
			else material = value;
		}
	}

	public bool premultipliedAlpha
	{
		get
		{
			if (mReplacement != null) return mReplacement.premultipliedAlpha;
			Material mat = spriteMaterial;
			return mat != null && mat.shader != null && mat.shader.name.Contains("Premultiplied");
		}
	}

	public List<UISpriteData> spriteList
	{
		get { return (mReplacement != null) ? mReplacement.spriteList : mSprites; }
		set
		{
			if (mReplacement != null) mReplacement.spriteList = value;
			else { mSprites = value; mSpriteIndices.Clear(); }
		}
	}

	public Texture texture
	{
		get { return (mReplacement != null) ? mReplacement.texture : (material != null ? material.mainTexture : null); }
	}

	public float pixelSize
	{
		get { return (mReplacement != null) ? mReplacement.pixelSize : mPixelSize; }
		set
		{
			if (mReplacement != null) mReplacement.pixelSize = value;
			else
			{
				float val = Mathf.Clamp(value, 0.25f, 4f);
				if (mPixelSize != val) { mPixelSize = val; MarkAsChanged(); }
			}
		}
	}

	public UIAtlas replacement
	{
		get { return mReplacement; }
		set
		{
			UIAtlas rep = value;
			if (rep == this) rep = null;
			if (mReplacement != rep)
			{
				mReplacement = rep;
				MarkAsChanged();
			}
		}
	}

	/// <summary>The sprite with that name, or null.</summary>
	public UISpriteData GetSprite(string name)
	{
		if (mReplacement != null) return mReplacement.GetSprite(name);
		if (string.IsNullOrEmpty(name)) return null;
		if (mSpriteIndices.Count == 0 && mSprites.Count > 0) MarkSpriteListAsChanged();
		int index;
		if (mSpriteIndices.TryGetValue(name, out index))
		{
			if (index > -1 && index < mSprites.Count && mSprites[index].name == name) return mSprites[index];
			MarkSpriteListAsChanged();
			return mSpriteIndices.TryGetValue(name, out index) ? mSprites[index] : null;
		}
		for (int i = 0, imax = mSprites.Count; i < imax; ++i)
		{
			UISpriteData s = mSprites[i];
			if (!string.IsNullOrEmpty(s.name) && name == s.name)
			{
				MarkSpriteListAsChanged();
				return s;
			}
		}
		return null;
	}

	public string GetRandomSprite(string startsWith)
	{
		if (GetSprite(startsWith) == null)
		{
			List<UISpriteData> sprites = spriteList;
			List<string> choices = new List<string>();
			foreach (UISpriteData sd in sprites) if (sd.name.StartsWith(startsWith)) choices.Add(sd.name);
			return (choices.Count > 0) ? choices[UnityEngine.Random.Range(0, choices.Count)] : null;
		}
		return startsWith;
	}

	public void MarkSpriteListAsChanged()
	{
		mSpriteIndices.Clear();
		for (int i = 0, imax = mSprites.Count; i < imax; ++i) mSpriteIndices[mSprites[i].name] = i;
	}

	public void SortAlphabetically()
	{
		mSprites.Sort(delegate (UISpriteData s1, UISpriteData s2) { return string.CompareOrdinal(s1.name, s2.name); });
		MarkSpriteListAsChanged();
	}

	public BetterList<string> GetListOfSprites()
	{
		List<UISpriteData> sprites = spriteList;
		BetterList<string> list = new BetterList<string>();
		for (int i = 0, imax = sprites.Count; i < imax; ++i)
		{
			UISpriteData s = sprites[i];
			if (s != null && !string.IsNullOrEmpty(s.name)) list.Add(s.name);
		}
		return list;
	}

	public BetterList<string> GetListOfSprites(string match)
	{
		BetterList<string> all = GetListOfSprites();
		if (string.IsNullOrEmpty(match)) return all;
		BetterList<string> list = new BetterList<string>();
		// The whole match string is used as one lowercase substring here. NGUI's UIAtlas first
		// returns only an exact, case-insensitive name match when there is one; otherwise it
		// splits match at spaces and keeps the names that contain every word.
		string lower = match.ToLower();
		for (int i = 0; i < all.size; ++i) if (all[i].ToLower().Contains(lower)) list.Add(all[i]);
		return list;
	}

	public static bool CheckIfRelated(UIAtlas a, UIAtlas b)
	{
		if (a == null || b == null) return false;
		return a == b || a.References(b) || b.References(a);
	}

	bool References(UIAtlas atlas)
	{
		if (atlas == null) return false;
		if (atlas == this) return true;
		return (mReplacement != null) ? mReplacement.References(atlas) : false;
	}

	public void MarkAsChanged()
	{
		if (mReplacement != null) mReplacement.MarkAsChanged();
		// Only sprites are refreshed here. NGUI's UIAtlas also re-assigns the atlas on fonts that
		// draw from it and refreshes labels using those fonts.
		UISprite[] list = NGUITools.FindActive<UISprite>();
		for (int i = 0, imax = list.Length; i < imax; ++i)
		{
			UISprite sp = list[i];
			if (CheckIfRelated(this, sp.atlas))
			{
				UIAtlas atl = sp.atlas;
				sp.atlas = null;
				sp.atlas = atl;
			}
		}
	}
}

/// <summary>Base of the sprite widgets: fill type, flip, fill amount.</summary>
public abstract class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
	public enum AdvancedType { Invisible, Sliced, Tiled }
	public enum Flip { Nothing, Horizontally, Vertically, Both }

	[SerializeField] protected Type mType = Type.Simple;
	[SerializeField] protected FillDirection mFillDirection = FillDirection.Radial360;
	[SerializeField] protected float mFillAmount = 1.0f;
	[SerializeField] protected bool mInvert = false;
	[SerializeField] protected Flip mFlip = Flip.Nothing;
	[NonSerialized] Rect mInnerUV = new Rect();
	[NonSerialized] Rect mOuterUV = new Rect();

	public AdvancedType centerType = AdvancedType.Sliced;
	public AdvancedType leftType = AdvancedType.Sliced;
	public AdvancedType rightType = AdvancedType.Sliced;
	public AdvancedType bottomType = AdvancedType.Sliced;
	public AdvancedType topType = AdvancedType.Sliced;

	public virtual Type type { get { return mType; } set { if (mType != value) { mType = value; MarkAsChanged(); } } }
	public Flip flip { get { return mFlip; } set { if (mFlip != value) { mFlip = value; MarkAsChanged(); } } }
	public FillDirection fillDirection { get { return mFillDirection; } set { if (mFillDirection != value) { mFillDirection = value; mChanged = true; } } }

	public float fillAmount
	{
		get { return mFillAmount; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mFillAmount != val) { mFillAmount = val; mChanged = true; }
		}
	}

	public bool invert { get { return mInvert; } set { if (mInvert != value) { mInvert = value; mChanged = true; } } }

	public override int minWidth
	{
		get
		{
			if (type == Type.Sliced || type == Type.Advanced)
			{
				Vector4 b = border * pixelSize;
				int min = Mathf.RoundToInt(b.x + b.z);
				return Mathf.Max(base.minWidth, ((min & 1) == 1) ? min + 1 : min);
			}
			return base.minWidth;
		}
	}

	public override int minHeight
	{
		get
		{
			if (type == Type.Sliced || type == Type.Advanced)
			{
				Vector4 b = border * pixelSize;
				int min = Mathf.RoundToInt(b.y + b.w);
				return Mathf.Max(base.minHeight, ((min & 1) == 1) ? min + 1 : min);
			}
			return base.minHeight;
		}
	}

	public virtual float pixelSize { get { return 1f; } }
	public virtual bool premultipliedAlpha { get { return false; } }
}

/// <summary>A sprite from an atlas.</summary>
public class UISprite : UIBasicSprite
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;
	[SerializeField] bool mFillCenter = true;
	[NonSerialized] protected UISpriteData mSprite;
	[NonSerialized] bool mSpriteSet = false;

	// Project extension: size the sprite from its sprite data once the atlas has loaded.
	public bool PerfectAfterLoad = false;

	public override Material material { get { return (mAtlas != null) ? mAtlas.spriteMaterial : null; } set { } }

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set
		{
			if (mAtlas != value)
			{
				RemoveFromPanel();
				mAtlas = value;
				mSpriteSet = false;
				mSprite = null;
				if (string.IsNullOrEmpty(mSpriteName))
				{
					if (mAtlas != null && mAtlas.spriteList.Count > 0)
					{
						SetAtlasSprite(mAtlas.spriteList[0]);
						mSpriteName = mSprite.name;
					}
				}
				if (!string.IsNullOrEmpty(mSpriteName))
				{
					string sprite = mSpriteName;
					mSpriteName = "";
					spriteName = sprite;
					MarkAsChanged();
				}
			}
		}
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set
		{
			if (string.IsNullOrEmpty(value))
			{
				if (string.IsNullOrEmpty(mSpriteName)) return;
				mSpriteName = "";
				mSprite = null;
				mChanged = true;
				mSpriteSet = false;
			}
			else if (mSpriteName != value)
			{
				mSpriteName = value;
				mSprite = null;
				mChanged = true;
				mSpriteSet = false;
				if (PerfectAfterLoad && GetAtlasSprite() != null) MakePixelPerfect();
			}
		}
	}

	public bool isValid { get { return GetAtlasSprite() != null; } }

	public bool fillCenter { get { return mFillCenter; } set { if (mFillCenter != value) { mFillCenter = value; MarkAsChanged(); } } }

	public override Vector4 border
	{
		get
		{
			UISpriteData sp = GetAtlasSprite();
			if (sp == null) return base.border;
			return new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
		}
		set { }
	}

	public override float pixelSize { get { return mAtlas != null ? mAtlas.pixelSize : 1f; } }

	public override int minWidth
	{
		get
		{
			if (type == Type.Sliced || type == Type.Advanced)
			{
				float ps = pixelSize;
				Vector4 b = border * pixelSize;
				int min = Mathf.RoundToInt(b.x + b.z);
				UISpriteData sp = GetAtlasSprite();
				if (sp != null) min += Mathf.RoundToInt(ps * (sp.paddingLeft + sp.paddingRight));
				return Mathf.Max(2, ((min & 1) == 1) ? min + 1 : min);
			}
			return base.minWidth;
		}
	}

	public override int minHeight
	{
		get
		{
			if (type == Type.Sliced || type == Type.Advanced)
			{
				float ps = pixelSize;
				Vector4 b = border * pixelSize;
				int min = Mathf.RoundToInt(b.y + b.w);
				UISpriteData sp = GetAtlasSprite();
				if (sp != null) min += Mathf.RoundToInt(ps * (sp.paddingTop + sp.paddingBottom));
				return Mathf.Max(2, ((min & 1) == 1) ? min + 1 : min);
			}
			return base.minHeight;
		}
	}

	public override Vector4 drawingDimensions
	{
		get
		{
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth;
			float y0 = -offset.y * mHeight;
			float x1 = x0 + mWidth;
			float y1 = y0 + mHeight;
			UISpriteData sp = GetAtlasSprite();
			// Only the padding trims this rectangle. NGUI's UISprite also narrows it by drawRegion
			// and keeps it at least as large as the scaled border.
			if (sp != null && mType != Type.Tiled)
			{
				int padLeft = sp.paddingLeft, padBottom = sp.paddingBottom, padRight = sp.paddingRight, padTop = sp.paddingTop;
				int w = sp.width + padLeft + padRight;
				int h = sp.height + padBottom + padTop;
				float px = 1f, py = 1f;
				if (w > 0 && h > 0 && (mType == Type.Simple || mType == Type.Filled))
				{
					if ((w & 1) != 0) ++padRight;
					if ((h & 1) != 0) ++padTop;
					px = (1f / w) * mWidth;
					py = (1f / h) * mHeight;
				}
				if (mFlip == Flip.Horizontally || mFlip == Flip.Both) { x0 += padRight * px; x1 -= padLeft * px; }
				else { x0 += padLeft * px; x1 -= padRight * px; }
				if (mFlip == Flip.Vertically || mFlip == Flip.Both) { y0 += padTop * py; y1 -= padBottom * py; }
				else { y0 += padBottom * py; y1 -= padTop * py; }
			}
			return new Vector4(x0, y0, x1, y1);
		}
	}

	public override bool premultipliedAlpha { get { return (mAtlas != null) && mAtlas.premultipliedAlpha; } }

	/// <summary>The sprite data of spriteName on the atlas (the first sprite when no name is set).</summary>
	public UISpriteData GetAtlasSprite()
	{
		if (!mSpriteSet) mSprite = null;
		if (mSprite == null && mAtlas != null)
		{
			if (!string.IsNullOrEmpty(mSpriteName))
			{
				UISpriteData sp = mAtlas.GetSprite(mSpriteName);
				if (sp == null) return null;
				SetAtlasSprite(sp);
			}
			if (mSprite == null && mAtlas.spriteList.Count > 0 && string.IsNullOrEmpty(mSpriteName))
			{
				UISpriteData sp = mAtlas.spriteList[0];
				if (sp == null) return null;
				SetAtlasSprite(sp);
				mSpriteName = mSprite.name;
			}
		}
		return mSprite;
	}

	protected void SetAtlasSprite(UISpriteData sp)
	{
		mChanged = true;
		mSpriteSet = true;
		if (sp != null)
		{
			mSprite = sp;
			mSpriteName = mSprite.name;
		}
		else
		{
			mSpriteName = (mSprite != null) ? mSprite.name : "";
			mSprite = sp;
		}
	}

	/// <summary>Sizes the sprite to its sprite data (padding included) for Simple and Filled sprites.</summary>
	public override void MakePixelPerfect()
	{
		if (!isValid) return;
		base.MakePixelPerfect();
		if (mType == Type.Tiled) return;
		UISpriteData sp = GetAtlasSprite();
		if (sp == null) return;
		if (mType == Type.Simple || mType == Type.Filled || !sp.hasBorder)
		{
			float ps = pixelSize;
			int x = Mathf.RoundToInt(ps * (sp.width + sp.paddingLeft + sp.paddingRight));
			int y = Mathf.RoundToInt(ps * (sp.height + sp.paddingTop + sp.paddingBottom));
			if ((x & 1) == 1) ++x;
			if ((y & 1) == 1) ++y;
			width = x;
			height = y;
		}
	}

	protected override void OnInit()
	{
		if (!mFillCenter)
		{
			mFillCenter = true;
			centerType = AdvancedType.Invisible;
		}
		base.OnInit();
	}
}

/// <summary>A widget that shows a whole texture (icons loaded by name through ResCommon).</summary>
public class UITexture : UIBasicSprite
{
	public delegate void ReduceResRefDelegate(GameObject o, string name);

	// Project extension: releases the texture's resource reference (UIResourceManager).
	public static ReduceResRefDelegate reduceResRefDelegate;

	[SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);
	[SerializeField] Texture mTexture;
	[SerializeField] Material mMat;
	[SerializeField] Shader mShader;
	[SerializeField] Vector4 mBorder = Vector4.zero;
	[SerializeField] bool mFixedAspect = false;
	[SerializeField] string mTextureName = string.Empty;
	[SerializeField] string mTexturePath = string.Empty;
	[NonSerialized] int mPMA = -1;
	bool mGray = false;
	bool mBlur = false;

	// Project extensions: the shader name the texture is drawn with, blur settings, dirty (load pending),
	// size from the texture after load, Lua callback after load.
	public string mShaderName = string.Empty;
	public int power = 1;
	public float radius = 1f;
	public int iterations = 1;
	[NonSerialized] public bool dirty = true;
	public bool PerfectAfterLoad = false;
	public LuaFunction ResLoadCallback;

	public override Texture mainTexture
	{
		get
		{
			if (mTexture != null) return mTexture;
			if (mMat != null) return mMat.mainTexture;
			return null;
		}
		set
		{
			if (mTexture != value)
			{
				RemoveFromPanel();
				mTexture = value;
				mPMA = -1;
				MarkAsChanged();
			}
		}
	}

	public override Material material
	{
		get { return mMat; }
		set
		{
			if (mMat != value)
			{
				RemoveFromPanel();
				mShader = null;
				mMat = value;
				mPMA = -1;
				MarkAsChanged();
			}
		}
	}

	public override Shader shader
	{
		get
		{
			if (mMat != null) return mMat.shader;
			return mShader;
		}
		set
		{
			if (mShader != value)
			{
				RemoveFromPanel();
				mShader = value;
				mPMA = -1;
				mMat = null;
				MarkAsChanged();
			}
		}
	}

	public string ShaderName
	{
		get { return mShaderName; }
		set
		{
			if (mShaderName == value) return;
			mShaderName = value;
			if (!string.IsNullOrEmpty(value) && ResCommon.instance != null && ResCommon.instance.findShader != null)
			{
				Shader s = ResCommon.instance.findShader(value, true);
				if (s != null) shader = s;
			}
		}
	}

	public string TextureName
	{
		get { return mTextureName; }
		set { if (mTextureName != value) { mTextureName = value; dirty = true; } }
	}

	public string TexturePath
	{
		get { return mTexturePath; }
		set { if (mTexturePath != value) { mTexturePath = value; dirty = true; } }
	}

	public bool Gray { get { return mGray; } set { if (mGray != value) { mGray = value; MarkAsChanged(); } } }
	public bool Blur { get { return mBlur; } set { if (mBlur != value) { mBlur = value; MarkAsChanged(); } } }

	public override bool premultipliedAlpha
	{
		get
		{
			if (mPMA == -1)
			{
				Shader sh = shader;
				mPMA = (sh != null && sh.name.Contains("Premultiplied")) ? 1 : 0;
			}
			return (mPMA == 1);
		}
	}

	public override Vector4 border { get { return mBorder; } set { if (mBorder != value) { mBorder = value; MarkAsChanged(); } } }

	public Rect uvRect { get { return mRect; } set { if (mRect != value) { mRect = value; MarkAsChanged(); } } }

	public bool fixedAspect { get { return mFixedAspect; } set { if (mFixedAspect != value) { mFixedAspect = value; MarkAsChanged(); } } }

	public override Vector4 drawingDimensions
	{
		get
		{
			// The rectangle always covers the whole widget here, because fixedAspect and
			// drawRegion are ignored. NGUI's UITexture shrinks it to keep the texture's aspect
			// when fixedAspect is set.
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth;
			float y0 = -offset.y * mHeight;
			return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	/// <summary>Project extension: a texture widget under parent that loads iconName from the icon bundle proName.</summary>
	public static UITexture Create(string iconName, GameObject parent, string proName)
	{
		GameObject go = new GameObject("Texture");
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		UITexture tex = go.AddComponent<UITexture>();
		tex.depth = NGUITools.CalculateNextDepth(parent);
		tex.PerfectAfterLoad = true;
		tex.mTextureName = iconName;
		tex.mTexturePath = proName;
		tex.dirty = true;
		return tex;
	}

	public static UITexture Create(string iconName, GameObject parent, string proName, int posX, int posY)
	{
		UITexture tex = Create(iconName, parent, proName);
		tex.transform.localPosition = new Vector3(posX, posY, 0f);
		return tex;
	}

	/// <summary>Project extension: switch to another icon and load it.</summary>
	public void ChangeSprite(string textureName, string proName)
	{
		if (mTextureName == textureName && mTexturePath == proName && mainTexture != null) return;
		ReleaseTexture();
		mTextureName = textureName;
		mTexturePath = proName;
		dirty = true;
		GetTexture();
	}

	public void SetSize(int w, int h)
	{
		SetDimensions(w, h);
	}

	/// <summary>Project extension: asks the resource manager for the icon; the callback finishes the set-up.</summary>
	public void GetTexture()
	{
		if (string.IsNullOrEmpty(mTextureName) || string.IsNullOrEmpty(mTexturePath)) return;
		if (ResCommon.instance == null || ResCommon.instance.getIcon == null) return;
		ResCommon.instance.getIcon(this, mTextureName, mTexturePath, OnTextureLoaded);
	}

	void OnTextureLoaded()
	{
		if (this == null) return;
		dirty = false;
		if (PerfectAfterLoad && mainTexture != null) MakePixelPerfect();
		MarkAsChanged();
		if (ResLoadCallback != null) ResLoadCallback.Call(this);
	}

	void ReleaseTexture()
	{
		if (reduceResRefDelegate != null && !string.IsNullOrEmpty(mTexturePath) && !string.IsNullOrEmpty(mTextureName))
			reduceResRefDelegate(gameObject, mTexturePath + "/" + mTextureName);
	}

	/// <summary>Sizes the widget to the texture (times the uv rect).</summary>
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (mType == Type.Tiled) return;
		Texture tex = mainTexture;
		if (tex == null) return;
		if (mType == Type.Simple || mType == Type.Filled || !hasBorder)
		{
			int w = Mathf.RoundToInt(tex.width * uvRect.width);
			int h = Mathf.RoundToInt(tex.height * uvRect.height);
			if ((w & 1) == 1) ++w;
			if ((h & 1) == 1) ++h;
			width = w;
			height = h;
		}
	}

	bool hasBorder { get { return mBorder.x != 0f || mBorder.y != 0f || mBorder.z != 0f || mBorder.w != 0f; } }

	protected override void OnStart()
	{
		base.OnStart();
		if (dirty && mainTexture == null && !string.IsNullOrEmpty(mTextureName))
		{
			if (ResCommon.instance != null && ResCommon.instance.pushTextureIntoCreateContentList != null)
				ResCommon.instance.pushTextureIntoCreateContentList(this);
			else GetTexture();
		}
	}

	protected override void OnRelease()
	{
		ReleaseTexture();
		if (ResLoadCallback != null)
		{
			ResLoadCallback.Dispose();
			ResLoadCallback = null;
		}
	}
}

/// <summary>A widget showing a Unity Sprite (no caller: a shell with its real base).</summary>
public class UI2DSprite : UIBasicSprite
{
}

/// <summary>Sprite frame animation (no caller: a shell).</summary>
public class UISpriteAnimation : MonoBehaviour
{
}

/// <summary>Unity Sprite frame animation (no caller: a shell).</summary>
public class UI2DSpriteAnimation : MonoBehaviour
{
}
