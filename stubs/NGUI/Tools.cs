// Replacement for NGUI's helpers: BetterList<T>, NGUITools, NGUIMath, NGUIDebug, ByteReader, Localization, UILocalize, LanguageSelection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>A growable array whose buffer is exposed; size is the count in use.</summary>
public class BetterList<T> : IEnumerable<T>
{
	// Project extensions: the buffer pool switch and its expiry, swept by Update().
	public static bool UsePool = false;
	public static float timeOut = 30f;

	public T[] buffer;
	public int size = 0;

	public static void Update() { }

	public IEnumerator<T> GetEnumerator()
	{
		if (buffer != null)
		{
			for (int i = 0; i < size; ++i) yield return buffer[i];
		}
	}

	IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

	public T this[int i]
	{
		get { return buffer[i]; }
		set { buffer[i] = value; }
	}

	void AllocateMore()
	{
		T[] newList = (buffer != null) ? new T[Math.Max(buffer.Length << 1, 32)] : new T[32];
		if (buffer != null && size > 0) buffer.CopyTo(newList, 0);
		buffer = newList;
	}

	void Trim()
	{
		if (size > 0)
		{
			if (size < buffer.Length)
			{
				T[] newList = new T[size];
				for (int i = 0; i < size; ++i) newList[i] = buffer[i];
				buffer = newList;
			}
		}
		else buffer = null;
	}

	public void Clear() { size = 0; }

	public void Release() { size = 0; buffer = null; }

	public void Add(T item)
	{
		if (buffer == null || size == buffer.Length) AllocateMore();
		buffer[size++] = item;
	}

	public void Insert(int index, T item)
	{
		if (buffer == null || size == buffer.Length) AllocateMore();
		if (index > -1 && index < size)
		{
			for (int i = size; i > index; --i) buffer[i] = buffer[i - 1];
			buffer[index] = item;
			++size;
		}
		else Add(item);
	}

	public bool Contains(T item)
	{
		if (buffer == null) return false;
		for (int i = 0; i < size; ++i) if (EqualityComparer<T>.Default.Equals(buffer[i], item)) return true;
		return false;
	}

	public int IndexOf(T item)
	{
		if (buffer == null) return -1;
		for (int i = 0; i < size; ++i) if (EqualityComparer<T>.Default.Equals(buffer[i], item)) return i;
		return -1;
	}

	public bool Remove(T item)
	{
		if (buffer != null)
		{
			EqualityComparer<T> comp = EqualityComparer<T>.Default;
			for (int i = 0; i < size; ++i)
			{
				if (comp.Equals(buffer[i], item))
				{
					--size;
					buffer[i] = default(T);
					for (int b = i; b < size; ++b) buffer[b] = buffer[b + 1];
					buffer[size] = default(T);
					return true;
				}
			}
		}
		return false;
	}

	public void RemoveAt(int index)
	{
		if (buffer != null && index > -1 && index < size)
		{
			--size;
			buffer[index] = default(T);
			for (int b = index; b < size; ++b) buffer[b] = buffer[b + 1];
			buffer[size] = default(T);
		}
	}

	public T Pop()
	{
		if (buffer != null && size != 0)
		{
			T val = buffer[--size];
			buffer[size] = default(T);
			return val;
		}
		return default(T);
	}

	/// <summary>
	/// An empty or released list gives an empty array in this stub, while NGUI's BetterList.ToArray
	/// returns its trimmed buffer, which is null when no items are held.
	/// </summary>
	public T[] ToArray() { Trim(); return buffer ?? new T[0]; }

	public void Sort(Comparison<T> comparer)
	{
		// Array.Sort is not stable, so items that compare equal may change order here; NGUI's
		// BetterList sorts with its own adjacent-swap loop, which keeps their order.
		if (buffer != null && size > 1) Array.Sort(buffer, 0, size, Comparer<T>.Create(comparer));
	}
}

/// <summary>Static helpers to build and query NGUI hierarchies.</summary>
public static class NGUITools
{

	public static Vector2 screenSize { get { return new Vector2(Screen.width, Screen.height); } }

	public static bool GetActive(Behaviour mb)
	{
		return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	public static void SetActive(GameObject go, bool state) { SetActive(go, state, true); }

	/// <summary>
	/// compatibilityMode is ignored in this stub, which only calls GameObject.SetActive; NGUI's
	/// version passes it on when activating, where it decides whether inactive children are
	/// switched on too.
	/// </summary>
	public static void SetActive(GameObject go, bool state, bool compatibilityMode)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetChildLayer(Transform t, int layer)
	{
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			child.gameObject.layer = layer;
			SetChildLayer(child, layer);
		}
	}

	/// <summary>A new empty child of parent with identity local transform and the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent) { return AddChild(parent, true); }

	/// <summary>
	/// undo is ignored here; NGUI uses it only in the editor, to register the new object with Undo.
	/// </summary>
	public static GameObject AddChild(GameObject parent, bool undo)
	{
		GameObject go = new GameObject();
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>A new child named after T carrying a new T; widgets get the next depth.</summary>
	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = AddChild(parent);
		go.name = GetTypeName<T>();
		T comp = go.AddComponent<T>();
		UIWidget w = comp as UIWidget;
		if (w != null) w.depth = CalculateNextDepth(parent);
		return comp;
	}

	/// <summary>Project extension: a new child carrying the component named typeName (a scroll view also gets its panel).</summary>
	public static Component AddChildComp(string typeName, GameObject parent)
	{
		Type type = FindType(typeName);
		if (type == null) return null;
		GameObject go = AddChild(parent);
		go.name = typeName;
		if (typeof(UIScrollView).IsAssignableFrom(type) && go.GetComponent<UIPanel>() == null)
		{
			UIPanel p = go.AddComponent<UIPanel>();
			p.depth = CalculateNextPanelDepth(parent);
		}
		return go.AddComponent(type);
	}

	static Type FindType(string name)
	{
		Type t = typeof(NGUITools).Assembly.GetType(name);
		if (t != null) return t;
		foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
		{
			t = asm.GetType(name);
			if (t != null) return t;
		}
		return null;
	}

	static int CalculateNextPanelDepth(GameObject parent)
	{
		UIPanel p = parent != null ? UIPanel.Find(parent.transform) : null;
		return p != null ? p.depth + 1 : 0;
	}

	public static string GetTypeName<T>()
	{
		string s = typeof(T).ToString();
		if (s.StartsWith("UI")) s = s.Substring(2);
		else if (s.StartsWith("UnityEngine.")) s = s.Substring(12);
		return s;
	}

	/// <summary>One more than the highest widget depth under go (0 if none).</summary>
	public static int CalculateNextDepth(GameObject go)
	{
		if (go == null) return 0;
		int depth = -1;
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>();
		for (int i = 0, imax = widgets.Length; i < imax; ++i) depth = Mathf.Max(depth, widgets[i].depth);
		return depth + 1;
	}

	/// <summary>A box collider sized to the widget's bounds (the widget is then clickable).</summary>
	public static void AddWidgetCollider(GameObject go) { AddWidgetCollider(go, false); }

	/// <summary>
	/// Only a BoxCollider is looked for in this stub; NGUI's version also handles a BoxCollider2D
	/// and replaces any other collider it finds on the object.
	/// </summary>
	public static void AddWidgetCollider(GameObject go, bool considerInactive)
	{
		if (go == null) return;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null)
		{
			box = go.AddComponent<BoxCollider>();
			box.isTrigger = true;
			UIWidget widget = go.GetComponent<UIWidget>();
			if (widget != null) widget.autoResizeBoxCollider = true;
		}
		UpdateWidgetCollider(box, considerInactive);
	}

	public static void UpdateWidgetCollider(GameObject go) { UpdateWidgetCollider(go, false); }

	public static void UpdateWidgetCollider(GameObject go, bool considerInactive)
	{
		if (go != null)
		{
			BoxCollider bc = go.GetComponent<BoxCollider>();
			if (bc != null) UpdateWidgetCollider(bc, considerInactive);
		}
	}

	public static void UpdateWidgetCollider(BoxCollider box, bool considerInactive)
	{
		if (box == null) return;
		UIWidget w = box.GetComponent<UIWidget>();
		if (w != null)
		{
			Vector4 dr = w.drawingDimensions;
			box.center = new Vector3((dr.x + dr.z) * 0.5f, (dr.y + dr.w) * 0.5f);
			box.size = new Vector3(dr.z - dr.x, dr.w - dr.y);
		}
		else
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(box.transform, box.transform, considerInactive);
			box.center = b.center;
			box.size = new Vector3(b.size.x, b.size.y, 0f);
		}
	}

	/// <summary>Builds "UI Root" (or "UI Root (3D)") with a UIRoot, a UIPanel and a child "Camera" with a UICamera.</summary>
	public static UIPanel CreateUI(bool advanced3D) { return CreateUI(null, advanced3D, -1); }

	public static UIPanel CreateUI(bool advanced3D, int layer) { return CreateUI(null, advanced3D, layer); }

	public static UIPanel CreateUI(Transform trans, bool advanced3D, int layer)
	{
		UIRoot root = (trans != null) ? FindInParents<UIRoot>(trans.gameObject) : null;
		if (root == null && UIRoot.list.Count > 0)
		{
			foreach (UIRoot r in UIRoot.list)
			{
				if (r != null && r.gameObject.layer == layer)
				{
					root = r;
					break;
				}
			}
		}
		if (root == null)
		{
			GameObject go = AddChild(null, false);
			root = go.AddComponent<UIRoot>();
			if (layer == -1) layer = LayerMask.NameToLayer("UI");
			if (layer == -1) layer = LayerMask.NameToLayer("2D UI");
			go.layer = layer;
			if (advanced3D)
			{
				go.name = "UI Root (3D)";
				root.scalingStyle = UIRoot.Scaling.FixedSize;
			}
			else
			{
				go.name = "UI Root";
				root.scalingStyle = UIRoot.Scaling.PixelPerfect;
			}
		}

		UIPanel panel = root.GetComponentInChildren<UIPanel>();
		if (panel == null)
		{
			Camera[] cameras = FindActive<Camera>();
			float depth = -1f;
			bool colorCleared = false;
			int mask = (1 << root.gameObject.layer);
			for (int i = 0; i < cameras.Length; ++i)
			{
				Camera c = cameras[i];
				if (c.clearFlags == CameraClearFlags.Color || c.clearFlags == CameraClearFlags.Skybox) colorCleared = true;
				depth = Mathf.Max(depth, c.depth);
				c.cullingMask = (c.cullingMask & (~mask));
			}

			Camera cam = AddChild<Camera>(root.gameObject);
			cam.gameObject.AddComponent<UICamera>();
			cam.name = "Camera";
			cam.clearFlags = colorCleared ? CameraClearFlags.Depth : CameraClearFlags.Color;
			cam.backgroundColor = Color.grey;
			cam.cullingMask = mask;
			cam.depth = depth + 1f;
			if (advanced3D)
			{
				cam.nearClipPlane = 0.1f;
				cam.farClipPlane = 4f;
				cam.transform.localPosition = new Vector3(0f, 0f, -700f);
			}
			else
			{
				cam.orthographic = true;
				cam.orthographicSize = 1;
				cam.nearClipPlane = -10;
				cam.farClipPlane = 10;
			}

			panel = root.gameObject.AddComponent<UIPanel>();
			if (trans != null)
			{
				while (trans.parent != null) trans = trans.parent;
				if (IsChild(trans, panel.transform)) panel = trans.gameObject.AddComponent<UIPanel>();
				else
				{
					trans.parent = panel.transform;
					trans.localScale = Vector3.one;
					trans.localPosition = Vector3.zero;
					SetChildLayer(panel.cachedTransform, panel.cachedGameObject.layer);
				}
			}
		}
		return panel;
	}

	public static bool IsChild(Transform parent, Transform child)
	{
		if (parent == null || child == null) return false;
		while (child != null)
		{
			if (child == parent) return true;
			child = child.parent;
		}
		return false;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		Transform t = go.transform;
		while (t != null)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
			t = t.parent;
		}
		return null;
	}

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		return trans != null ? FindInParents<T>(trans.gameObject) : null;
	}

	public static T[] FindActive<T>() where T : Component
	{
		UnityEngine.Object[] objs = Resources.FindObjectsOfTypeAll(typeof(T));
		List<T> list = new List<T>();
		if (objs != null)
		{
			foreach (UnityEngine.Object o in objs)
			{
				T t = o as T;
				if (t != null && t.gameObject.activeInHierarchy) list.Add(t);
			}
		}
		return list.ToArray();
	}

}

/// <summary>Math helpers used by the widgets.</summary>
public static class NGUIMath
{

	public static int HexToDecimal(char ch)
	{
		switch (ch)
		{
			case '0': return 0x0; case '1': return 0x1; case '2': return 0x2; case '3': return 0x3;
			case '4': return 0x4; case '5': return 0x5; case '6': return 0x6; case '7': return 0x7;
			case '8': return 0x8; case '9': return 0x9;
			case 'a': case 'A': return 0xA;
			case 'b': case 'B': return 0xB;
			case 'c': case 'C': return 0xC;
			case 'd': case 'D': return 0xD;
			case 'e': case 'E': return 0xE;
			case 'f': case 'F': return 0xF;
		}
		return 0xF;
	}

	public static string DecimalToHex24(int num) { return (num & 0xFFFFFF).ToString("X6"); }
	public static string DecimalToHex32(int num) { return num.ToString("X8"); }

	public static int ColorToInt(Color c)
	{
		int retVal = 0;
		retVal |= Mathf.RoundToInt(c.r * 255f) << 24;
		retVal |= Mathf.RoundToInt(c.g * 255f) << 16;
		retVal |= Mathf.RoundToInt(c.b * 255f) << 8;
		retVal |= Mathf.RoundToInt(c.a * 255f);
		return retVal;
	}

	public static Rect ConvertToTexCoords(Rect rect, int width, int height)
	{
		Rect final = rect;
		if (width != 0f && height != 0f)
		{
			final.xMin = rect.xMin / width;
			final.xMax = rect.xMax / width;
			final.yMin = 1f - rect.yMax / height;
			final.yMax = 1f - rect.yMin / height;
		}
		return final;
	}

	/// <summary>(0,0) bottom-left ... (1,1) top-right.</summary>
	public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
	{
		Vector2 v = Vector2.zero;
		if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
		else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
		else v.x = 0f;
		if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
		else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
		else v.y = 0f;
		return v;
	}

	/// <summary>Offset to move the rect [minRect,maxRect] inside [minArea,maxArea].</summary>
	public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
	{
		Vector2 offset = Vector2.zero;
		float contentX = maxRect.x - minRect.x;
		float contentY = maxRect.y - minRect.y;
		float areaX = maxArea.x - minArea.x;
		float areaY = maxArea.y - minArea.y;

		if (contentX > areaX)
		{
			float diff = contentX - areaX;
			minArea.x -= diff;
			maxArea.x += diff;
		}
		if (contentY > areaY)
		{
			float diff = contentY - areaY;
			minArea.y -= diff;
			maxArea.y += diff;
		}
		if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
		if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
		if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
		if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
		return offset;
	}

	/// <summary>Local offset of target's origin as seen from relativeTo (translation and scale along the chain).</summary>
	public static Vector3 OffsetBetween(Transform relativeTo, Transform target)
	{
		if (relativeTo == null || target == null) return Vector3.zero;
		return relativeTo.InverseTransformPoint(target.position);
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans, false); }
	public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive) { return CalculateRelativeWidgetBounds(trans, trans, considerInactive); }
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content) { return CalculateRelativeWidgetBounds(relativeTo, content, false); }

	/// <summary>Bounds of the widgets under content, in relativeTo's local space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
	{
		if (content != null && relativeTo != null)
		{
			bool isSet = false;
			Vector3 vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			Vector3 vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
			UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>(considerInactive);
			for (int i = 0; i < widgets.Length; ++i)
			{
				UIWidget w = widgets[i];
				if (!considerInactive && !w.enabled) continue;
				Vector3[] corners = w.worldCorners;
				for (int j = 0; j < 4; ++j)
				{
					Vector3 v = relativeTo.InverseTransformPoint(corners[j]);
					vMax = Vector3.Max(v, vMax);
					vMin = Vector3.Min(v, vMin);
				}
				isSet = true;
			}
			if (isSet)
			{
				Bounds b = new Bounds(vMin, Vector3.zero);
				b.Encapsulate(vMax);
				return b;
			}
		}
		return new Bounds(Vector3.zero, Vector3.zero);
	}

	public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		float dampeningFactor = 1f - strength * 0.001f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		float totalDampening = Mathf.Pow(dampeningFactor, ms);
		Vector3 vTotal = velocity * ((totalDampening - 1f) / Mathf.Log(dampeningFactor));
		velocity = velocity * totalDampening;
		return vTotal * 0.06f;
	}

	public static float SpringLerp(float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		deltaTime = 0.001f * strength;
		float cumulative = 0f;
		for (int i = 0; i < ms; ++i) cumulative = Mathf.Lerp(cumulative, 1f, deltaTime);
		return cumulative;
	}

	public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
	{
		return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime));
	}

}

/// <summary>On-screen debug log: here it writes to the console.</summary>
public class NGUIDebug : MonoBehaviour
{
	static bool mRayDebug = false;
	static List<string> mLines = new List<string>();
	static NGUIDebug mInstance = null;

	public static bool debugRaycast
	{
		get { return mRayDebug; }
		set { mRayDebug = value; if (value && Application.isPlaying) CreateInstance(); }
	}

	public static void CreateInstance()
	{
		if (mInstance == null)
		{
			GameObject go = new GameObject("_NGUI Debug");
			mInstance = go.AddComponent<NGUIDebug>();
			DontDestroyOnLoad(go);
		}
	}

	static void LogString(string text)
	{
		if (mLines.Count > 20) mLines.RemoveAt(0);
		mLines.Add(text);
		CreateInstance();
	}

	/// <summary>
	/// Every message goes both to the line list and to Debug.Log here, and nothing ever draws
	/// mLines because this stub has no OnGUI, unlike NGUI's NGUIDebug, which shows them on screen.
	/// </summary>
	public static void Log(params object[] objs)
	{
		string text = "";
		for (int i = 0; i < objs.Length; ++i)
		{
			if (i == 0) text += (objs[i] != null ? objs[i].ToString() : "null");
			else text += ", " + (objs[i] != null ? objs[i].ToString() : "null");
		}
		LogString(text);
		Debug.Log(text);
	}

	public static void Clear() { mLines.Clear(); }

	/// <summary>
	/// Empty in this stub; NGUI's version draws the box edges with Debug.DrawLine.
	/// </summary>
	public static void DrawBounds(Bounds b) { }
}

/// <summary>Reads lines and CSV from a byte buffer (no caller: a shell).</summary>
public class ByteReader
{
}

/// <summary>Localization; only its delegate types are used.</summary>
public static class Localization
{
	public delegate byte[] LoadFunction(string path);
	public delegate void OnLocalizeNotification();
}

/// <summary>Localizes its label (no caller: a shell).</summary>
public class UILocalize : MonoBehaviour
{
}

/// <summary>Language popup list (no caller: a shell).</summary>
public class LanguageSelection : MonoBehaviour
{
}
