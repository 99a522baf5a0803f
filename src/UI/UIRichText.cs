/*
 * Renders a string of self-closing tags such as <text txt="..." color=#RRGGBBAA/>, <image atlas=..
 * sprite=../> and <newline/> as rows of pooled UI text and image objects under this RectTransform.
 * Setting text, or Awake with a non-empty richText, parses the tags into the _richElements queue.
 * RendererData then expands the queue into per-character RenderElements measured with
 * TextGenerator, empties the queue and calls FormatRenderers. FormatRenderers assigns lines by
 * width, breaking at non-ASCII characters and spaces, and merges adjacent same-style characters
 * into runs. It then places each line's runs as children of a pooled line object with a horizontal
 * layout group. RemoveAllElements releases pooled objects at the start of each render, the
 * GetCache methods reuse them, and OnDestroy releases sprite references; the InsertElement methods
 * followed by RendererData build content without markup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System;
using System.Linq;
using LuaInterface;

namespace UI
{
	/// <summary>
	/// With ExecuteInEditMode, Awake also runs in edit mode, so a non-empty richText is rendered in
	/// the editor when the object loads.
	/// </summary>
	[ExecuteInEditMode]
	public class UIRichText : MonoBehaviour,IPointerClickHandler {
		/// <summary>
		/// Tag names and attribute keys recognised by ParseRichText; any other attribute key is
		/// parsed but ignored, and other tag names go to specHandleFunc.
		/// </summary>
		private const string C_text = "text";
		private const string C_color = "color";
		private const string C_txt = "txt";
		private const string C_size = "size";
		private const string C_b = "b";
		private const string C_i = "i";
		private const string C_underline = "underline";
		private const string C_oColor ="oColor";
		private const string C_oWidth ="oWidth";
		private const string C_sColor ="sColor";
		private const string C_sX ="sX";
		private const string C_sY ="sY";
		private const string C_image = "image";
		private const string C_atlas = "atlas";
		private const string C_sprite = "sprite";
		private const string C_newline = "newline";
		#region public

		/// <summary>
		/// Only chooses the RectTransform pivot in RendererData: LeftTop (0,1), CenterTop (0.5,1),
		/// RightTop (1,1), Center (0.5,0.5).
		/// </summary>
		public enum AlignType{
			LeftTop,
			CenterTop,
			RightTop,
			Center
		}

		/// <summary>
		/// Declaration order matters: GetChildAlignType uses the ordinal (Left 0, Center 1, Right
		/// 2) as the TextAnchor column.
		/// </summary>
		public enum HAlignType{
			Left,
			Center,
			Right
		}

		/// <summary>
		/// Ordinal (Top 0, Center 1, Bottom 2) is the TextAnchor row in GetChildAlignType; it also
		/// picks the pivot of new pooled objects and the line offset in FormatRenderers.
		/// </summary>
		public enum VAlignType{
			Top,
			Center,
			Bottom
		}
		/// <summary>
		/// Pixels added below every line, the last one included, so it counts toward
		/// realRectHeight.
		/// </summary>
		public int lineSpace = 2;
		public int defaultTextSize = 20;
		/// <summary>
		/// HTML colour string for text tags without a color attribute, parsed by
		/// ColorUtility.TryParseHtmlString.
		/// </summary>
		public string defaultTextColor = "#FFFFFFFF";
		[TextArea]
		public string richText;
		/// <summary>
		/// Serialized backing fields for hAlignType and vAlignType; layout code reads them through
		/// the properties.
		/// </summary>
		public AlignType alignType;
		public HAlignType m_hAlignType;
		public VAlignType m_vAlignType;
		/// <summary>
		/// Wrap width in pixels; when left at 0, Awake takes it from the RectTransform width. It is
		/// also the final sizeDelta width and the base for centre and right alignment.
		/// </summary>
		public float rectWidth;
		/// <summary>
		/// Minimum height of every line, and the height given to newline markers.
		/// </summary>
		public int lineHeight;
		/// <summary>
		/// raycastTarget for text and image objects that carry no click handler.
		/// </summary>
		public bool globalRaycastTarget;
		/// <summary>
		/// Used for text elements without a font name; Awake loads it through UIResManager when it
		/// is unset.
		/// </summary>
		public Font defaultFont;
		/// <summary>
		/// Lua callback for clicks on this object; it gets the GameObject name and is disposed in
		/// OnDestroy.
		/// </summary>
		public LuaFunction onClick;

		#endregion

		#region private


		private RectTransform rectTransform;
		/// <summary>
		/// Queue of parsed or inserted elements; RendererData consumes and clears it, so each
		/// render shows only what was queued since the last one.
		/// </summary>
		private List<RichElement> _richElements;
		/// <summary>
		/// One entry per character, image or newline marker, rebuilt on every render.
		/// </summary>
		private List<RenderElement> _elemRenderArr;
		/// <summary>
		/// Pools of created objects; entries are never removed, only flagged unused and hidden by
		/// RemoveAllElements.
		/// </summary>
		private List<RichCacheElement> _cacheTextElements;
		private List<RichCacheElement> _cacheImgElements;
		private List<RichCacheElement> _cacheLineObj;
		/// <summary>
		/// Only acquired or added in Awake; the line objects built in FormatRenderers are direct
		/// children of this same GameObject.
		/// </summary>
		private UILib.VerticalLayoutGroup verticalLayoutGroup;

        public enum RichType
        {
            Text,
            Image,
            Newline
        }

        public HAlignType hAlignType
        {
            get
            {
                return m_hAlignType;
            }

            // Pushes the new alignment into every pooled line object, active or not, then stores
            // it. Nothing is re-rendered, so the offsets FormatRenderers applied keep the old
            // value until the next render.
            set
            {
                for (int i = 0; i < _cacheLineObj.Count; i++)
                {
                    _cacheLineObj[i].gameObject.GetComponent<UILib.HorizontalLayoutGroup>().childAlignment = GetChildAlignType(value, vAlignType);
                }
                m_hAlignType = value;
            }
        }

        public VAlignType vAlignType
        {
            get
            {
                return m_vAlignType;
            }

            // Same as the hAlignType setter; pooled text and image objects keep the pivot they got
            // from vAlignType when they were created.
            set
            {
                for (int i = 0; i < _cacheLineObj.Count; i++)
                {
                    _cacheLineObj[i].gameObject.GetComponent<UILib.HorizontalLayoutGroup>().childAlignment = GetChildAlignType(hAlignType, value);
                }
                m_vAlignType = value;
            }
        }

        public string text
        {
            get { return richText; }
            // Only a changed string is parsed; assigning the same string again does not re-render.
            // Parsing ends in RendererData, so the new content is laid out when the setter
            // returns.
            set
            {
                if (richText != value)
                {
                    richText = value;
                    ParseRichText(richText);
                }
            }
        }

        /// <summary>
        /// Accumulated in FormatRenderers from the line heights, and raised whenever an element
        /// lies lower than the running total.
        /// </summary>
        public int realRectHeight { get; private set; }
        /// <summary>
        /// Widest line, summed from the preferredWidth of its text and image objects; it is
        /// reported only and does not resize the rect.
        /// </summary>
        public int realRectWidth { get; private set; }

        /// <summary>
        /// Creating the lists here means InsertElement calls and the alignment setters work even
        /// before Awake.
        /// </summary>
        public UIRichText()
        {
            _richElements       = new List<RichElement>();
            _elemRenderArr      = new List<RenderElement>();
            _cacheTextElements  = new List<RichCacheElement>();
            _cacheImgElements   = new List<RichCacheElement>();
            _cacheLineObj       = new List<RichCacheElement>();
        }

        /// <summary>
        /// Order matters: rectTransform, rectWidth and defaultFont must be set before
        /// ParseRichText, because RendererData sets the pivot and measures glyphs and
        /// FormatRenderers wraps at rectWidth. The vertical layout group is added only after that
        /// first render.
        /// </summary>
        private void Awake()
        {
            rectTransform = this.gameObject.GetComponent<RectTransform>();
            if (!rectTransform)
            {
                rectTransform = this.gameObject.AddComponent<RectTransform>();
            }

            if (rectWidth == 0)
            {
                rectWidth = rectTransform.sizeDelta.x;
            }

            if (defaultFont == null)
            {
                defaultFont = UIResManager.Instance.GetDynamicsFont("mainfont");
            }

            if (!string.IsNullOrEmpty(richText))
            {
                ParseRichText(richText);
            }

            verticalLayoutGroup = this.gameObject.GetComponent<UILib.VerticalLayoutGroup>();
            if (!verticalLayoutGroup)
            {
                verticalLayoutGroup = this.gameObject.AddComponent<UILib.VerticalLayoutGroup>();
            }
        }

        /// <summary>
        /// Keys returned by UIResManager.GetOrLoadSprite, each stored once however many images use
        /// it, so OnDestroy removes one reference per key.
        /// </summary>
        List<string> refAssetKeys = new List<string>();

        /// <summary>
        /// Callbacks passed per element to InsertElementText or InsertElementImage are not disposed
        /// here, only the component-level onClick.
        /// </summary>
        void OnDestroy()
        {
            foreach (var key in refAssetKeys)
            {
                UIResManager.Instance.RemoveAssetReference(key);
            }
            refAssetKeys = null;

            if(onClick != null){
                onClick.Dispose();
                onClick = null;
            }
        }


        /// <summary>
        /// Maps each parsed tag onto an Insert call, then renders. Example: &lt;text txt="Hi"
        /// color=#FF0000FF oColor=#000000FF oWidth=2/&gt; queues red "Hi" at defaultTextSize with a
        /// black outline of width 2 and no shadow. Non-numeric size or oWidth, and booleans other
        /// than true or false, make Convert throw.
        /// </summary>
        void ParseRichText(string content, Action<string, Dictionary<string,string>> specHandleFunc = null)
        {
            ParseRichElemString(content,(flag,param )=> {
                // Outline is on only when oColor is given and shadow only when sColor is given;
                // oWidth, sX and sY default to 0. Parsed text never passes font or onClick, so it
                // uses defaultFont and has no per-run handler.
                if (flag == C_text) {
                    InsertElementText(GetColor(param.ContainsKey(C_color) ? param[C_color] : defaultTextColor),
                        param.ContainsKey(C_txt) ? param[C_txt] : string.Empty,
                        param.ContainsKey(C_size) ? Convert.ToInt32(param[C_size]) : defaultTextSize,
                        param.ContainsKey(C_b) ? Convert.ToBoolean(param[C_b]) : false,
                        param.ContainsKey(C_i) ? Convert.ToBoolean(param[C_i]) : false,
                        param.ContainsKey(C_underline) ? Convert.ToBoolean(param[C_underline]) : false,
                        param.ContainsKey(C_oColor), param.ContainsKey(C_sColor),
                        GetColor(param.ContainsKey(C_oColor) ? param[C_oColor] : defaultTextColor),
                        param.ContainsKey(C_oWidth) ? Convert.ToInt32(param[C_oWidth]) : 0,
                        GetColor(param.ContainsKey(C_sColor) ? param[C_sColor] : defaultTextColor),
                        param.ContainsKey(C_sX) ? Convert.ToSingle(param[C_sX]) : 0,
                        param.ContainsKey(C_sY) ? Convert.ToSingle(param[C_sY]) : 0
                        );
                }
                else if(flag == C_image){
                    InsertElementImage(param.ContainsKey(C_atlas) ? param[C_atlas]: string.Empty,
                        param.ContainsKey(C_sprite) ? param[C_sprite] : string.Empty);
                }
                else if(flag == C_newline){
                    InsertElementNewline();
                }
                else if(specHandleFunc != null){
                    // Unknown tag names reach specHandleFunc with their attributes; when it is
                    // null they are dropped.
                    specHandleFunc(flag, param);
                }
            });

            RendererData();
        }

        /// <summary>
        /// Immutable description of one queued element; subclasses set type in their constructors,
        /// and RendererData switches on it.
        /// </summary>
        public class RichElement
        {
            public RichType type {get;protected set;}
            public Color color {get;protected set;}
            public LuaFunction onClick {get;protected set;}
        }

        public class RichElementText : RichElement
        {
            public RichElementText(Color color, string txt, int size, bool b, bool i, bool underline, bool outline, bool shadow, Color oColor, int oWidth, Color sColor, float sX, float sY, string font, LuaFunction onClick)
            {
                this.type       = RichType.Text;
                this.color      = color;
                this.onClick    = onClick;
                this.txt        = txt;
                this.size       = size;
                this.b          = b;
                this.i          = i;
                this.underline  = underline;
                this.outline    = outline;
                this.shadow     = shadow;
                this.oColor     = oColor;
                this.oWidth     = oWidth;
                this.sColor     = sColor;
                this.sX         = sX;
                this.sY         = sY;
                this.font       = font;
            }

            public string txt {get; private set;}
            public int size {get;private set;}
            public bool b {get;private set;}
            public bool i {get;private set;}
            public bool underline {get; private set;}
            public bool outline {get; private set;}
            public bool shadow {get; private set;}
            public Color oColor {get;private set;}
            public int oWidth {get; private set;}
            public Color sColor {get; private set;}
            public float sX {get; private set;}
            public float sY {get; private set;}
            public string font {get; private set;}
        }

        public class RichElementImage : RichElement
        {
            public RichElementImage(string atlas, string sprite,LuaFunction onClick)
            {
                this.type       = RichType.Image;
                this.onClick    = onClick;
                this.atlas      = atlas;
                this.sprite     = sprite;
            }
            public string atlas {get; private set;}
            public string sprite {get; private set;}
        }

        /// <summary>
        /// Carries no data; it only makes FormatRenderers start a new line.
        /// </summary>
        public class RichElementNewline : RichElement
        {
            public RichElementNewline()
            {
                this.type = RichType.Newline;
            }
        }

        /// <summary>
        /// Queues one text run without rendering; call RendererData afterwards. A null font means
        /// defaultFont; otherwise the name is looked up through UIResManager.GetDynamicsFont during
        /// RendererData.
        /// </summary>
        public void InsertElementText(Color color, string txt , int size , bool b ,bool i ,bool underline, bool outline , bool shadow , Color oColor , int oWidth , Color sColor , float sX , float sY , string font = null, LuaFunction onClick = null)
        {
            _richElements.Add(new RichElementText(color, txt, size, b, i, underline, outline, shadow, oColor, oWidth, sColor, sX, sY, font, onClick));
        }

        /// <summary>
        /// Queues an image; the sprite is loaded, and its reference key recorded, only when
        /// RendererData runs.
        /// </summary>
        public void InsertElementImage(string atlas, string sprite, LuaFunction onClick = null)
        {
            _richElements.Add(new RichElementImage(atlas, sprite, onClick));
        }

        public void InsertElementNewline()
        {
            _richElements.Add(new RichElementNewline());
        }

		/// <summary>
		/// Releases all pooled objects, sets the pivot from alignType, expands the queue into
		/// _elemRenderArr, empties the queue and lays everything out. With an empty queue this
		/// clears the display and sets the height to 0.
		/// </summary>
		public void RendererData()
		{
			RemoveAllElements();

			if(alignType == AlignType.LeftTop)
			{
				rectTransform.pivot = new Vector2(0,1);
			}
			else if(alignType == AlignType.CenterTop)
			{
                rectTransform.pivot = new Vector2(0.5f, 1);
			}
			else if(alignType == AlignType.RightTop)
			{
                rectTransform.pivot = new Vector2(1, 1);
			}
			else if(alignType == AlignType.Center)
			{
                rectTransform.pivot = new Vector2(0.5f, 0.5f);
			}

			int elementCnt = _richElements.Count;
			for(int i=0;i<elementCnt;++i)
			{
				RichElement element = _richElements[i];
                if (element.type == RichType.Text)
                {
                    RichElementText eText = element as RichElementText;

                    // Each char becomes its own element so FormatRenderers can wrap between any
                    // two characters; runs are merged back afterwards.
                    char[] elements = eText.txt.ToCharArray();

                    TextGenerator td = new TextGenerator();
                    foreach (var c in elements)
                    {
                        RenderElement elemRender = new RenderElement();
                        elemRender.type = RichType.Text;
                        elemRender.color = eText.color;
                        elemRender.onClick = eText.onClick;
                        elemRender.font = eText.font == null ? defaultFont : UIResManager.Instance.GetDynamicsFont(eText.font);
                        elemRender.txt = c.ToString();
                        elemRender.size = eText.size;
                        elemRender.b = eText.b;
                        elemRender.i = eText.i;
                        elemRender.underline = eText.underline;
                        elemRender.outline = eText.outline;
                        elemRender.shadow = eText.shadow;
                        elemRender.oColor = eText.oColor;
                        elemRender.oWidth = eText.oWidth;
                        elemRender.sColor = eText.sColor;
                        elemRender.sX = eText.sX;
                        elemRender.sY = eText.sY;

                        // Uses the same font, size and italic style that MakeText later applies,
                        // with no wrapping and no line spacing; bold is an effect component and is
                        // not part of the measurement.
                        TextGenerationSettings generationSettings = new TextGenerationSettings();
                        generationSettings.font = elemRender.font;
                        generationSettings.fontSize = elemRender.size;
                        generationSettings.fontStyle = GetFontStyle(elemRender.i);
                        generationSettings.lineSpacing = 0f;
                        generationSettings.scaleFactor = 1.0f;
                        generationSettings.verticalOverflow = VerticalWrapMode.Overflow;
                        generationSettings.horizontalOverflow = HorizontalWrapMode.Overflow;

                        // Widths and heights are truncated to whole pixels; the per-character
                        // widths are later summed into run widths.
                        elemRender.width = (int)td.GetPreferredWidth(elemRender.txt, generationSettings);
                        elemRender.height = (int)td.GetPreferredHeight(elemRender.txt, generationSettings); ;

						_elemRenderArr.Add(elemRender);
					}
				}
                else if (element.type == RichType.Image)
                {

                    RichElementImage e = element as RichElementImage;
                    RenderElement elemRender = new RenderElement();
                    elemRender.type = RichType.Image;
                    elemRender.onClick = e.onClick;
                    elemRender.atlas = e.atlas;
                    elemRender.sprite = e.sprite;
                    string key = null;
                    // Returns the sprite and a reference key, recorded once for OnDestroy. The
                    // element size is the sprite rect, so a 32x24 sprite gives width 32 and height
                    // 24.
                    Sprite asset = UIResManager.Instance.GetOrLoadSprite(elemRender.atlas, elemRender.sprite, out key);
                    if (key != null && !refAssetKeys.Contains(key))
                    {
                        refAssetKeys.Add(key);
                    }
                    elemRender.width = (int)asset.rect.size.x;
                    elemRender.height = (int)asset.rect.size.y;
                    elemRender.spriteAsset = asset;

                    _elemRenderArr.Add(elemRender);
				}
                else if (element.type == RichType.Newline)
                {
					// Width and height are filled in by FormatRenderers.
					RenderElement elemRender = new RenderElement();
                    elemRender.newline = true;
                    elemRender.type = RichType.Newline;
                    _elemRenderArr.Add(elemRender);
				}
			}

			_richElements.Clear();

			FormatRenderers();

		}

		/// <summary>
		/// Returns every pooled object by clearing isUse and hiding it. Text and image objects are
		/// moved back under this RectTransform because a render parents them to line objects; line
		/// objects already live there and are only hidden.
		/// </summary>
		void RemoveAllElements()
		{
			int cnt = _cacheTextElements.Count;
			for(int i=0;i<cnt;++i)
			{
				_cacheTextElements[i].isUse = false;
				_cacheTextElements[i].gameObject.SetActive(false);
                _cacheTextElements[i].gameObject.transform.SetParent(this.rectTransform, false);
            }

			cnt = _cacheImgElements.Count;
			for(int i=0;i<cnt;++i)
			{
				_cacheImgElements[i].isUse = false;
				_cacheImgElements[i].gameObject.SetActive(false);
                _cacheImgElements[i].gameObject.transform.SetParent(this.rectTransform, false);
            }
            
			cnt = _cacheLineObj.Count;
			for(int i=0;i<cnt;++i)
			{
				_cacheLineObj[i].isUse = false;
				_cacheLineObj[i].gameObject.SetActive(false);
			}

			_elemRenderArr.Clear();
		}

        /// <summary>
        /// Value type: copies read from _elemRenderArr or a line list must be written back to keep
        /// changes, as FormatRenderers does after changing pos.
        /// </summary>
        public struct RenderElement
        {
            public RichType type;

            public Color color;
            public Vector2 pos;
            public int width;
            public int height;
            public Font font;
            public string txt;

            public int size;
            public bool b;
            public bool i;
            public bool underline;
            public bool outline;
            public bool shadow;

            public Color oColor;
            public int oWidth;
            public Color sColor;
            public float sX;
            public float sY;

            public string atlas;
            public string sprite;
            public Sprite spriteAsset;

            public bool newline;
            public LuaFunction onClick;

            /// <summary>
            /// Field-by-field copy, used to emit a merged run from its first character with txt and
            /// width overwritten.
            /// </summary>
            public RenderElement Clone()
            {
                RenderElement newElem;
                newElem.type = this.type;
                newElem.color = this.color;
                newElem.pos = this.pos;
                newElem.width = this.width;
                newElem.height = this.height;
                newElem.font = this.font;
                newElem.txt = this.txt;
                newElem.size = this.size;
                newElem.b = this.b;
                newElem.i = this.i;
                newElem.underline = this.underline;
                newElem.outline = this.outline;
                newElem.shadow = this.shadow;
                newElem.oColor = this.oColor;
                newElem.oWidth = this.oWidth;
                newElem.sColor = this.sColor;
                newElem.sX = this.sX;
                newElem.sY = this.sY;
                newElem.atlas = this.atlas;
                newElem.sprite = this.sprite;
                newElem.spriteAsset = this.spriteAsset;
                newElem.newline = this.newline;
                newElem.onClick = this.onClick;
                return newElem;
            }

            /// <summary>
            /// Compares style fields only; txt, width, height, pos, type and onClick are not
            /// compared. Adjacent characters that differ only in click handler therefore end up in
            /// one run carrying its first character's handler.
            /// </summary>
            public bool IsSameTextStyle(RenderElement elem)
            {
                return this.color == elem.color &&
                    this.font == elem.font &&
                    this.size == elem.size &&
                    this.b == elem.b &&
                    this.i == elem.i &&
                    this.underline == elem.underline &&
                    this.outline == elem.outline &&
                    this.shadow == elem.shadow &&
                    this.oColor == elem.oColor &&
                    this.oWidth == elem.oWidth &&
                    this.sColor == elem.sColor &&
                    this.sX == elem.sX &&
                    this.sY == elem.sY;
            }
        }

		/// <summary>
		/// Works in four passes: assign line numbers and x offsets with wrapping, group elements by
		/// line, merge same-style character runs, then apply line heights and alignment and build
		/// pooled objects. Lines are numbered from 1 and stored as pos.y = -line.
		/// </summary>
		void FormatRenderers()
		{
            // x at which the next element starts on the current line.
            int widthTemp = 0;
			int line  = 1;
			// Set when the wrap branch has already written back elements up to and including i, so
			// the stale local copy must not overwrite them.
			bool isModify = false;

			int cnt = _elemRenderArr.Count;
			for(int i=0;i<cnt;++i)
			{
				isModify = false;
                RenderElement elemRender = _elemRenderArr[i];
                // A newline marker opens the next line at x 0 and does not advance widthTemp, so
                // the next character also starts at x 0. Its width of 10 is left out of line
                // widths later.
                if (elemRender.newline)
                {
                    widthTemp = 0;
                    line++;
                    elemRender.width = 10;
                    elemRender.height = this.lineHeight;
                    elemRender.pos = new Vector2(widthTemp, -line);
                }
                else if (widthTemp + elemRender.width > rectWidth)
                {
                    if (elemRender.type == RichType.Text)
                    {
                        // Non-ASCII characters and spaces are break points. An overflowing one
                        // simply starts the next line, so a wrapped space becomes the first
                        // element there.
                        if (IsChinese(elemRender.txt) || elemRender.txt == " ")
                        {
                            widthTemp = 0;
                            line++;
                            elemRender.pos = new Vector2(widthTemp, -line);
                            widthTemp = elemRender.width;
                        }
                        else
                        {
                            // For other characters, walk back to the last breakable text
                            // character (non-ASCII or space; an image or newline is none) on the
                            // previous element's line and move the word after it down.
                            // changelineto stays 0 if none is found, or if the only one is at
                            // index 0. In either case only the current element wraps.
                            int changelineto = 0;
                            int tempidx = i;
                            while (tempidx > 0)
                            {
                                tempidx--;
                                if (_elemRenderArr[tempidx].type != RichType.Text || !IsChinese(_elemRenderArr[tempidx].txt) && _elemRenderArr[tempidx].txt != " ")
                                {
                                    continue;
                                }

                                if (_elemRenderArr[tempidx].pos.y == _elemRenderArr[i - 1].pos.y)
                                {
                                    changelineto = tempidx;
                                    break;
                                }
                            }

                            if (changelineto == 0)
                            {
                                widthTemp = 0;
                                line++;
                                elemRender.pos = new Vector2(widthTemp, -line);
                                widthTemp = elemRender.width;
                            }
                            else
                            {
                                // Example with rectWidth 100 and all widths 20: in "ab cde" the e
                                // overflows at widthTemp 100 and the scan stops at the space,
                                // index 2. c, d and e move to the next line at x 0, 20 and 40,
                                // leaving widthTemp 60, and the space stays at the end of the
                                // first line.
                                widthTemp = 0;
                                line++;
                                isModify = true;
                                for (int j = changelineto + 1; j <= i; ++j)
                                {
                                    RenderElement tempElem = _elemRenderArr[j];
                                    tempElem.pos = new Vector2(widthTemp, -line);
                                    widthTemp += tempElem.width;
                                    _elemRenderArr[j] = tempElem;
                                }
                            }
                        }
                    }
                    else if (elemRender.type == RichType.Image)
                    {
                        // An overflowing image starts a new line alone; earlier text is not moved
                        // with it.
                        line++;
                        elemRender.pos = new Vector2(0, -line);
                        widthTemp = elemRender.width;
                    }
                }
                else
                {
                    elemRender.pos = new Vector2(widthTemp, -line);
                    widthTemp += elemRender.width;
                }

                if (!isModify)
                {
                    _elemRenderArr[i] = elemRender;
                }
            }

            // Groups elements by line; (int)pos.y is exact because it still holds -line here.
            Dictionary<int, List<RenderElement>> lineDict = new Dictionary<int, List<RenderElement>>();

            List<int> lineArr = new List<int>();

            cnt = _elemRenderArr.Count;
            for (int i = 0; i < cnt; ++i)
            {
                RenderElement elem = _elemRenderArr[i];
                if (!lineDict.ContainsKey((int)elem.pos.y))
                {
                    List<RenderElement> list = new List<RenderElement>();
                    lineDict[(int)elem.pos.y] = list;
                }
                lineDict[(int)elem.pos.y].Add(elem);
            }

            List<List<RenderElement>> richRenderArr = new List<List<RenderElement>>();

            var e = lineDict.GetEnumerator();
            while (e.MoveNext())
            {
                lineArr.Add(-1 * e.Current.Key);
            }
            lineArr.Sort();

            cnt = lineArr.Count;
            for (int i = 0; i < cnt; ++i)
            {
                int key = -1 * lineArr[i];
                // punctuationStr and punctuationWidth hold the current run's text and summed
                // width; lastTextElem is the run's first character, whose style and pos the
                // emitted run copies.
                string punctuationStr = string.Empty;
                int punctuationWidth = 0;
                RenderElement prevElem = lineDict[key][0];
                RenderElement lastTextElem = lineDict[key][0];
                if (lineDict[key].Count > 0)
                {
                    List<RenderElement> lineInfo = new List<RenderElement>();

                    int count = lineDict[key].Count;
                    for (int j = 0; j < count; ++j)
                    {
                        RenderElement elem = lineDict[key][j];
                        // Example: red "ab" then blue "c" on one line. a and b accumulate into
                        // "ab"; c differs in style, so run "ab" is emitted and "c" starts a new
                        // run that is emitted after the loop. The first element matches its own
                        // style, which seeds the first run.
                        if (prevElem.type == RichType.Text  && elem.type == RichType.Text)
                        {
                            if (prevElem.IsSameTextStyle(elem))
                            {
                                punctuationStr += elem.txt;
                                punctuationWidth += elem.width;
                            }
                            else
                            {
                                if (lastTextElem.type == RichType.Text)
                                {
                                    RenderElement newElem = lastTextElem.Clone();
                                    newElem.txt = punctuationStr;
                                    newElem.width = punctuationWidth;
                                    lineInfo.Add(newElem);

                                    lastTextElem = elem;
                                    punctuationStr = elem.txt;
                                    punctuationWidth = elem.width;
                                }
                            }
                        }
                        else if(elem.type == RichType.Image || elem.type == RichType.Newline)
                        {
                            if (lastTextElem.type == RichType.Text)
                            {
                                RenderElement newElem = lastTextElem.Clone();
                                newElem.txt = punctuationStr;
                                newElem.width = punctuationWidth;
                                punctuationStr = string.Empty;
                                punctuationWidth = 0;
                                lineInfo.Add(newElem);
                            }
                            lineInfo.Add(elem);
                        }
                        else if(prevElem.type != RichType.Text)
                        {
                            lastTextElem = elem;
                            if(elem.type == RichType.Text)
                            {
                                punctuationStr = elem.txt;
                                punctuationWidth = elem.width;
                            }
                        }
                        prevElem = elem;
                    }

                    // Emits the run still open at the end of the line.
                    if (lastTextElem.type == RichType.Text)
                    {
                        RenderElement newElem = lastTextElem.Clone();
                        newElem.txt = punctuationStr;
                        newElem.width = punctuationWidth;
                        lineInfo.Add(newElem);
                    }

                    richRenderArr.Add(lineInfo);
                }
            }

            float linePosY = 0;
            realRectHeight = 0;
            cnt = richRenderArr.Count;
            for (int i=0;i< cnt; ++i )
            {
                List<RenderElement> lineinfo = richRenderArr[i];
                int lineCnt = lineinfo.Count;
                int maxHeight = 0;
                int lineWidth = 0;
                for (int j = 0; j < lineCnt; ++j)
                {
                    maxHeight = Mathf.Max(lineHeight, Mathf.Max(maxHeight, lineinfo[j].height));

                    if (lineinfo[j].type != RichType.Newline)
                    {
                        lineWidth += lineinfo[j].width;
                    }
                }

                maxHeight += lineSpace;
                realRectHeight += maxHeight;

                linePosY += maxHeight;
                // Turns the line bottom into an offset that matches the pivot of new pooled
                // objects. For the second line of that example, Top uses 48 - 22 = 26, Center uses
                // 37 and Bottom uses 48. y then becomes -line minus the offset, e.g. -28 for the
                // top-aligned case.
                float linePosYAlign = linePosY + (vAlignType == VAlignType.Bottom ? 0 :
                    vAlignType == VAlignType.Top ? -maxHeight : -0.5f * (float)maxHeight);

                // Spreads the spare width: with rectWidth 100 and lineWidth 60, Center adds 20 and
                // Right adds 40 to every x.
                float linePosXAlign = 0;
                if (hAlignType == HAlignType.Center)
                {
                    linePosXAlign = (rectWidth - lineWidth) / 2;
                }
                else if (hAlignType == HAlignType.Right)
                {
                    linePosXAlign = rectWidth - lineWidth;
                }

                for (int j = 0; j < lineCnt; ++j)
                {
                    var info = lineinfo[j];
                    info.pos = new Vector2(info.pos.x + linePosXAlign, info.pos.y - linePosYAlign);

                    // Raises the running height when this element lies lower; for example, a
                    // bottom-aligned first line of height 26 has y -27, which gives 27.
                    realRectHeight = Mathf.Max(realRectHeight, (int)Mathf.Abs(info.pos.y));
                    lineinfo[j] = info;
                }

                richRenderArr[i] = lineinfo;

            }

            // Builds the objects. Only the underline in MakeText uses the computed pos; text and
            // image objects get no position here and sit as children of the line object and its
            // horizontal layout group.
            realRectWidth = 0;
            GameObject obj = null;
            if (richRenderArr.Count > 0)
            {
                cnt = richRenderArr.Count;
                for (int l = 0; l < cnt; ++l)
                {
                    GameObject lineObj = GetCacheLineObj();
                    lineObj.SetActive(true);
                    lineObj.transform.SetParent(this.rectTransform, false);

                    int tempWidth = 0;
                    int tempHeight = 0;

                    int rlc = richRenderArr[l].Count;
                    for (int p = 0; p < rlc; ++p)
                    {
                        RenderElement data = richRenderArr[l][p];

                        // Newline markers produce no object.
                        if (data.type == RichType.Newline)
                            continue;

                        if (data.type == RichType.Text)
                        {
                            obj = GetCacheText();
                            MakeText(obj, data);
                            // Line width uses the component's preferredWidth after MakeText, not
                            // the summed measured width.
                            tempWidth += (int)obj.GetComponent<UILib.Text>().preferredWidth;
                        }
                        else if (data.type == RichType.Image)
                        {
                            obj = GetCacheImage();
                            MakeImage(obj, data);
                            tempWidth += (int)obj.GetComponent<UILib.Image>().preferredWidth;
                        }

                        obj.SetActive(true);
                        obj.transform.SetParent(lineObj.transform, false);
                        // Applies the content size fitter's horizontal fit now that the object is
                        // under its line.
                        obj.GetComponent<UILib.ContentSizeFitter>().SetLayoutHorizontal();

                        tempHeight = Mathf.Max(lineHeight, Mathf.Max(tempHeight, data.height));
                    }

                    // 校正line宽度及高度，防止layout错误
                    lineObj.GetComponent<RectTransform>().sizeDelta = new Vector2(tempWidth, tempHeight);

                    // Lays out the line's children horizontally now, using the sizeDelta just set.
                    lineObj.GetComponent<UILib.HorizontalLayoutGroup>().SetLayoutHorizontal();

                    realRectWidth = Mathf.Max(tempWidth, realRectWidth);
                }
            }

            // The component keeps its configured width and takes realRectHeight as its height.
            rectTransform.sizeDelta = new Vector2(rectWidth, realRectHeight);
        }

		/// <summary>
		/// Configures a pooled text object for one merged run and adds, updates or removes its
		/// underline, bold, outline and shadow. A pooled object may carry another style from its
		/// last use, so each effect is set or removed on every call; GameObject.Destroy takes
		/// effect at the end of the frame.
		/// </summary>
		void MakeText(GameObject obj,RenderElement elem)
		{
			RectTransform rect = obj.transform as RectTransform;
			rect.sizeDelta = new Vector2(elem.width,elem.height);

			UILib.Text text = obj.GetComponent<UILib.Text>();
			if(text != null)
			{
				text.font = elem.font;
				text.text = elem.txt;
				text.fontSize = elem.size;
                FontStyle fontstyle = GetFontStyle(elem.i);
                text.fontStyle = fontstyle;
				// With rich text support off, markup characters in the run are drawn literally.
				text.supportRichText = false;
				text.color = elem.color;
				text.lineSpacing = 0;
				text.verticalOverflow = VerticalWrapMode.Overflow;
				text.horizontalOverflow = HorizontalWrapMode.Overflow;

                // A handler makes the object a raycast target; otherwise globalRaycastTarget
                // decides.
                if (elem.onClick != null)
                {
                    ClickLuaListener.Get(obj).onClick = elem.onClick;
                    text.raycastTarget = true;
                }
                else
                {
                    text.raycastTarget = globalRaycastTarget;
                }
            }

            // The underline is a pooled image fetched with ignoreLayout and parented to this
            // object, not the line, so anchoredPosition from elem.pos places it. The y subtraction
            // mirrors the pivot of new images: full height for Top, half for Center, none for
            // Bottom.
            if (elem.underline)
			{
				GameObject uline = GetCacheImage(true);
				UILib.Image img = uline.GetComponent<UILib.Image>();
                img.raycastTarget = false;
                img.color = elem.color;
				img.GetComponent<RectTransform>().sizeDelta = new Vector2(text.preferredWidth, 1);
				uline.SetActive(true);
				uline.transform.SetParent(this.transform, false);
                uline.transform.localScale = new Vector3(1, 1, 1);
                RectTransform tr = uline.transform as RectTransform;
                float linePosYAlign = elem.pos.y - (vAlignType == VAlignType.Bottom ? 0 :
                vAlignType == VAlignType.Top ? elem.height : 0.5f * elem.height);
                tr.anchoredPosition = new Vector2(elem.pos.x, linePosYAlign);
			}

			UILib.TextBoldEffect boldEffect = obj.GetComponent<UILib.TextBoldEffect>();
			if(elem.b)
			{
				if(boldEffect == null)
				{
					boldEffect = obj.AddComponent<UILib.TextBoldEffect>();
				}
			}
			else if(boldEffect)
			{
				GameObject.Destroy(boldEffect);
			}

			TextOutline textOutline = obj.GetComponent<TextOutline>();
			if(elem.outline)
			{
				// Set on every use, so a reused pooled object takes this element's colour and width.
				if(textOutline == null)
				{
					textOutline = obj.AddComponent<TextOutline>();
				}
				textOutline.OutlineColor = elem.oColor;
				textOutline.OutlineWidth = elem.oWidth;
			}
			else if(textOutline)
			{
				GameObject.Destroy(textOutline);
			}

			UILib.Shadow textShadow = obj.GetComponent<UILib.Shadow>();
			// effectDistance takes sX and sY directly; both are 0 for parsed tags that give sColor
			// without them.
			if(elem.shadow)
			{
				if(textShadow == null)
				{
					textShadow = obj.AddComponent<UILib.Shadow>();
				}
				textShadow.effectColor = elem.sColor;
				textShadow.effectDistance = new Vector2(elem.sX,elem.sY);
			}
			else if(textShadow)
			{
				GameObject.Destroy(textShadow);
			}
		}

        /// <summary>
        /// Sizes the pooled image to the sprite's pixel size and assigns the sprite; click handling
        /// follows the same rule as MakeText.
        /// </summary>
        void MakeImage(GameObject obj,RenderElement elem)
        {
            RectTransform rect = obj.transform as RectTransform;
            rect.sizeDelta = new Vector2(elem.width,elem.height);

            UILib.Image img = obj.GetComponent<UILib.Image>();
            if(img != null) {
                img.sprite = elem.spriteAsset;
                if(elem.onClick != null){
                    ClickLuaListener.Get(obj).onClick = elem.onClick;
                    img.raycastTarget = true;
                }else{
                    img.raycastTarget = globalRaycastTarget;
                }
            }
        }

		/// <summary>
		/// Hands out the first unused pooled text object, marking it used, or creates one. New
		/// objects get a top-left anchor, a pivot from the current vAlignType and a horizontal
		/// preferred-size fitter; these are set only on creation.
		/// </summary>
		GameObject GetCacheText()
		{
			GameObject ret = null;
			int cnt = _cacheTextElements.Count;
			for(int i=0;i<cnt;++i)
			{
				var elem = _cacheTextElements[i];
				if(elem.isUse == false)
				{
					elem.isUse = true;
					ret = elem.gameObject;
					break;
                }
            }

			if(ret == null)
			{
				ret = new GameObject("Text");
				ret.AddComponent<UILib.Text>();
                RectTransform rectTr = ret.GetComponent<RectTransform>();
                rectTr.pivot = vAlignType == VAlignType.Bottom ? Vector2.zero : vAlignType == VAlignType.Top ? Vector2.up : new Vector2(0, 0.5f);
                rectTr.anchorMax = new Vector2(0, 1);
                rectTr.anchorMin = new Vector2(0, 1);
                ret.AddComponent<UILib.ContentSizeFitter>();
				var csf = ret.GetComponent<UILib.ContentSizeFitter>();
                csf.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;

                RichCacheElement element = new RichCacheElement(ret);
                element.isUse = true;
				_cacheTextElements.Add(element);	
			}
			return ret;
		}

		/// <summary>
		/// Same pooling as GetCacheText. ignoreLayout true gives an underline bar: its fitter is
		/// disabled and its layout element is excluded. Both are reset on every fetch, so a bar
		/// returned to the pool works as a normal image next time.
		/// </summary>
		GameObject GetCacheImage(bool ignoreLayout = false)
		{
			GameObject ret = null;
			int cnt = _cacheImgElements.Count;
			for(int i=0;i<cnt;++ i)
			{
				var elem = _cacheImgElements[i];
				if(elem.isUse == false)
				{
					elem.isUse = true;
                    ret = elem.gameObject;
					break;
                }
            }

			if(ret == null)
			{
				ret = new GameObject("Image");
                ret.layer = UIDefine.UILayer;
                ret.AddComponent<UILib.Image>();
                RectTransform rectTr = ret.GetComponent<RectTransform>();
                rectTr.pivot = vAlignType == VAlignType.Bottom ? Vector2.zero : vAlignType == VAlignType.Top ? Vector2.up : new Vector2(0, 0.5f);
                rectTr.anchorMax = new Vector2(0, 1);
                rectTr.anchorMin = new Vector2(0, 1);

                ret.AddComponent<UILib.ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
                ret.AddComponent<UILib.LayoutElement>().ignoreLayout = true;

                RichCacheElement element = new RichCacheElement(ret);
                element.isUse = true;
				_cacheImgElements.Add(element);	
			}

            ret.GetComponent<UILib.ContentSizeFitter>().enabled = !ignoreLayout;
            ret.GetComponent<UILib.LayoutElement>().ignoreLayout = ignoreLayout;

            return ret;
		}

		/// <summary>
		/// New line objects get a horizontal layout group that neither expands nor resizes
		/// children, so each child keeps the size MakeText or MakeImage gave it. Alignment is taken
		/// from the current properties at creation, and afterwards only through the setters.
		/// </summary>
		GameObject GetCacheLineObj()
		{
			GameObject ret = null;
			int cnt = _cacheLineObj.Count;
			for(int i=0;i<cnt;++i)
			{
				var elem = _cacheLineObj[i];
				if(elem.isUse == false)
				{
					elem.isUse = true;
					ret = elem.gameObject;
					break;
                }
            }
            if (ret == null)
			{
				ret = new GameObject("Line");
				UILib.HorizontalLayoutGroup hlg = ret.AddComponent<UILib.HorizontalLayoutGroup>();
                hlg.childAlignment = GetChildAlignType(hAlignType, vAlignType);
                hlg.childForceExpandWidth = false;
                hlg.childForceExpandHeight = false;
                hlg.childControlWidth = false;
                hlg.childControlHeight = false;

                RichCacheElement element = new RichCacheElement(ret);
                element.isUse = true;
				_cacheLineObj.Add(element);	
			}
			return ret;
		}
        #endregion

        /// <summary>
        /// Pool slot: isUse is set when a GetCache method hands the object out and cleared by
        /// RemoveAllElements.
        /// </summary>
        public class RichCacheElement
        {
            public GameObject gameObject;
            public bool isUse;
            public RichCacheElement(GameObject gameObject) {
                this.gameObject = gameObject;
            }
        }

        #region common

        /// <summary>
        /// Returns true if any UTF-16 code unit is above 127, and false for an empty string;
        /// FormatRenderers uses it as the break test.
        /// </summary>
        bool IsChinese(string text){
			bool isChinese = false;
			for(int i=0;i<text.Length;++i)
			{
				if(text[i]>127){
					isChinese = true;
				}
			}
			return isChinese;
		}

        /// <summary>
        /// 解析富文本元素
        /// 元素格式：<element param="value"/>
        /// </summary>
        void ParseRichElemString(string content ,Action<string,Dictionary<string,string>> handleFunc)
        {
            // Text outside tags is ignored, since only substrings between < and the following />
            // are kept. Example: <text txt="a b" size=24/> yields tag text with txt = a b (quotes
            // trimmed, space kept by SafeSplit) and size = 24.
            List<string> result = new List<string>();
            int startIndex = 0;
            result = ExecuteParseRichElem(result, content, startIndex);

            int resultCount = result.Count;
            for (int i = 0; i < resultCount; i++)
            {
                string tagName;
                Dictionary<string, string> params_ = new Dictionary<string, string>();

                // The tag name ends at the first space; a tag with no space has no parameters.
                int flagIndex = result[i].IndexOf(" ");
                if (flagIndex == -1)
                {
                    tagName = result[i];
                }
                else
                {
                    tagName = result[i].Substring(0, flagIndex);

                    string paramsText = result[i].Substring(flagIndex + 1);

                    // Attributes must be separated by single spaces and each must contain =. An
                    // empty piece or one without = makes the indexing below throw, and a repeated
                    // key makes Dictionary.Add throw.
                    string[] paramsEntry = SafeSplit(paramsText, ' ');
                    int pCount = paramsEntry.Length;
                    for (int j = 0; j < pCount; j++)
                    {
                        string[] param = SafeSplit(paramsEntry[j], '=');
                        string paramKey = param[0].Trim();
                        string paramValue = param[1].Trim();
                        // Only a value that both starts and ends with a quote is unquoted; Trim
                        // removes every leading and trailing quote.
                        if (paramValue.EndsWith("\"") && paramValue.StartsWith("\""))
                        {
                            params_.Add(paramKey, paramValue.Trim(new char[] { '"' }));
                        }
                        else
                        {
                            params_.Add(paramKey, paramValue);
                        }
                    }
                }

                handleFunc(tagName, params_);
            }

        }

        /// <summary>
        /// Splits on separator except inside double quotes; a quote preceded by a backslash does
        /// not toggle quoting, and the backslash and quotes stay in the pieces. Empty pieces
        /// between separators are kept, but a trailing empty piece is not. Example: a="x y" b=1
        /// split on space gives a="x y" and b=1.
        /// </summary>
        string[] SafeSplit(string content, char separator)
        {
            List<string> result = new List<string>();

            char[] chars = content.ToCharArray();
            bool isStringVal = false;
            List<char> curSplited = new List<char>();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] == '"' && chars[i - 1] != '\\')
                {
                    isStringVal = !isStringVal;
                }
                if (chars[i] == separator)
                {
                    if (!isStringVal)
                    {
                        result.Add(new string(curSplited.ToArray()));
                        curSplited.Clear();
                    }
                    else
                    {
                        curSplited.Add(chars[i]);
                    }
                }
                else
                {
                    curSplited.Add(chars[i]);
                }
            }

            if (curSplited.Count > 0)
            {
                result.Add(new string(curSplited.ToArray()));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Appends each tag body to result and recurses from just after its /&gt;, stopping at the
        /// first &lt; with no later /&gt;. A /&gt; inside a quoted value ends the tag there, and
        /// recursion depth grows by one per tag.
        /// </summary>
        List<string> ExecuteParseRichElem(List<string> result, string content, int startIndex)
        {
            bool noRootElem = false;
            int findIndex = content.IndexOf("<", startIndex);
            if (findIndex != -1)
            {
                startIndex = findIndex;
                findIndex = content.IndexOf("/>", startIndex);
                
                if (findIndex != -1)
                {
                    noRootElem = true;
                    result.Add(content.Substring(startIndex + 1, findIndex - startIndex - 1));
                    startIndex = findIndex + 2;
                }
            }

            if (noRootElem)
                return ExecuteParseRichElem(result, content, startIndex);
            else
                return result;
        }

        /// <summary>
        /// The TryParseHtmlString result is ignored; the returned colour is whatever the call
        /// writes to its out argument, which replaces the white initializer.
        /// </summary>
        Color GetColor(string htmlString)
        {
            Color color = Color.white;
            ColorUtility.TryParseHtmlString(htmlString, out color);
            return color;
        }

        /// <summary>
        /// Bold is not a font style here; MakeText applies it through TextBoldEffect.
        /// </summary>
        FontStyle GetFontStyle(bool i)
        {
            if (i)
                return FontStyle.Italic;
            else
                return FontStyle.Normal;
        }

        #endregion

        /// <summary>
        /// Called by the EventSystem for clicks on this object; passes the GameObject name to the
        /// Lua callback.
        /// </summary>
        public void OnPointerClick(PointerEventData data)
        {
            if(onClick != null){
                onClick.Call(this.gameObject.name);
            }
        }

        /// <summary>
        /// Row-major index into TextAnchor, with vAlign as the row and hAlign as the column. Center
        /// and Right give 1*3+2 = 5, MiddleRight; Top and Left give 0, UpperLeft.
        /// </summary>
        public TextAnchor GetChildAlignType(HAlignType hAlign, VAlignType vAlign)
        {
            return (TextAnchor)((int)vAlign * 3 + (int)hAlign);
        }
    }
}
