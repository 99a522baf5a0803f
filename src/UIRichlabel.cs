/*
 * Renders markup text on NGUI as wrapped rows of labels and sprites. Setting text marks the label
 * dirty. The next OnUpdate runs Init, which parses the markup into rich nodes, collects their
 * atlases and requests them; the atlas callback fills in missing image sizes and flags a relayout.
 * ReLayout then returns every pooled widget and splits the nodes into UIRichLine rows through
 * GenerateLine, CreateLabelNode and CreateSpriteNode. It then has each row place its widgets from
 * top to bottom. Clicks on interactive nodes come back through NodeClickCallback to Lua functions
 * registered by id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using LuaInterface;

public class UIRichlabel : UIWidget
{
    /// <summary>
    /// Switch shared by every rich label: when true, wrapping uses GetValidTextCountVn and keeps
    /// Latin-letter words whole; when false it breaks at any character.
    /// </summary>
    static public bool IsKeepWholeWold = false;
#region variables
    /// <summary>
    /// Extra vertical gap in pixels that ReLayout adds below each row.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    protected int mLineInterval = 2;
    [HideInInspector]
    [SerializeField]
    protected String mText = String.Empty;

    [DoNotToLua]
    public class RichWidget
    {
        [DoNotToLua]
        public enum WidgetType
        {
            label,
            sprite,
            bgSprite,
        }
        [DoNotToLua]
        public UIWidget widget;
        [DoNotToLua]
        public UILabel lb;
        [DoNotToLua]
        public UIExFrameASprite sp;
        [DoNotToLua]
        public WidgetType widgetType;
        [DoNotToLua]
        public bool used;
        [DoNotToLua]
        public int depth;
        [DoNotToLua]
        public BoxCollider collider;
        [DoNotToLua]
        public UIDragScrollView dragScrollView;
        [DoNotToLua]
        public UIEventListener listener;
        [DoNotToLua]
        public TweenScale scale;
    }

    static private StringBuilder tmpStringBuilder = new StringBuilder();                        //label添加节点时，拼接string用
    static private MiniHtmlParser mRichParser = new MiniHtmlParser();
    static private Vector3 garbagePosition = new Vector3(-10000, -1000, 0);                     //放到看不见的地方
    protected BetterList<UIRichNode> mRichNodeList = new BetterList<UIRichNode>();              //label节点集合
    private bool mDirty;                                                                        //判断label节点是否有刷新                                                   
    private List<string> mAtlasList = new List<string>();                                       //label中用到的所有图集（求宽用）
    private List<RichWidget> mWidgetList = new List<RichWidget>();                              //label节点对应的显示组件
    private List<UIRichLine> mLineList = new List<UIRichLine>(); 
    /// <summary>
    /// Set by the align and lineInterval setters and by the atlas callback in Init; OnUpdate runs
    /// ReLayout only while it is set.
    /// </summary>
    private bool mNeedReLayout;
    [HideInInspector]
    [SerializeField]
    private UIHAlign mAlign;
    /// <summary>
    /// Keyed by callback id; NodeClickCallback calls the entry whose key matches the node's event
    /// id.
    /// </summary>
    private Dictionary<int, LuaFunction> mCallbackList;
    /// <summary>
    /// True when any parsed node has an explicit position. It turns off all wrapping in
    /// GenerateLine, so nodes stay on the current row unless a newline node starts another.
    /// </summary>
    private bool mRelayoutByUser;
    /// <summary>
    /// When set, it is called after each layout with the label, the first row's width, the summed
    /// row height and the row count.
    /// </summary>
    public LuaFunction layoutCallback;
    /// <summary>
    /// Set to this label before parsing and again in the atlas callback; because it is static, it
    /// holds whichever label ran Init last.
    /// </summary>
    [DoNotToLua]
    public static UIRichlabel currentRichLabel;
    #endregion
    #region public interface
    public int lineInterval
    {
        get
        {
            return this.mLineInterval;
        }
        // Changing the gap only flags a relayout; rows are moved on the next OnUpdate.
        set
        {
            this.mLineInterval = value;
            this.mNeedReLayout = true;
            this.forceRefresh();
        }
    }

    /// <summary>
    /// Pool lookup: returns the first unused widget of the requested type and marks it used, or
    /// else creates one under this object and appends it. The pool only grows. ClearWidget returns
    /// entries by clearing used, so later layouts reuse existing widgets before creating new ones.
    /// </summary>
    [DoNotToLua]
    public RichWidget getEmptyWidget(RichWidget.WidgetType t)
    {
        int j = this.mWidgetList.Count;
        for (int i = 0; i < j; i++)
        {
            RichWidget richWidget = this.mWidgetList[i];
            if (richWidget.widgetType == t && !richWidget.used)
            {
                richWidget.used = true;
                return richWidget;
            }
        }

        if (t == RichWidget.WidgetType.label) 
        {
            UILabel _lb = UILabel.CreateSilence(this.gameObject, String.Empty, 18);
            RichWidget _l = new RichWidget();
            _l.used = true;
            _l.widgetType = RichWidget.WidgetType.label;
            _l.lb = _lb;
            _l.widget = _lb;
            this.mWidgetList.Add(_l);
            return _l;
        }
        else if(t==RichWidget.WidgetType.bgSprite)
        {
            UIExFrameASprite _sp = UIExFrameASprite.Create("img", this.gameObject);
            RichWidget _l = new RichWidget();
            _l.used = true;
            _l.widgetType = RichWidget.WidgetType.bgSprite;
            _l.sp = _sp;
            _l.widget = _sp;
            this.mWidgetList.Add(_l);
            return _l;
        }
        else
        {
            UIExFrameASprite _sp = UIExFrameASprite.Create("img", this.gameObject);
            RichWidget _l = new RichWidget();
            _l.used = true;
            _l.widgetType = RichWidget.WidgetType.sprite;
            _l.sp = _sp;
            _l.widget = _sp;
            this.mWidgetList.Add(_l);
            return _l;
        }
    }

    private void forceRefresh()
    {
    
    }
    public UIHAlign align
    {
        get
        {
            return this.mAlign;
        }
        set
        {
            this.mAlign = value;
            this.mNeedReLayout = true;
            this.forceRefresh();
        }
    }
#endregion
    #region private interface

    private UIRichLine GetLastRichLine()
    {
        if (mLineList.Count == 0)
        {
            return null;
        }
        return mLineList[mLineList.Count - 1];
    }

    private UIRichLine NewLine()
    {
        UIRichLine uiRichLine = new UIRichLine();
        this.mLineList.Add(uiRichLine);
        uiRichLine.richLabel = this;
        // New rows copy the label's current horizontal alignment.
        uiRichLine.algin = this.mAlign;
        return uiRichLine;
    }

    /// <summary>
    /// Runs only when flagged and clears the flag first. With no nodes it still returns every
    /// widget to the pool, which leaves the label empty.
    /// </summary>
    private void ReLayout()
    {
        if (!this.mNeedReLayout)
        {
            return;
        }
        this.mNeedReLayout = false;

        this.ClearWidget();

        if (mRichNodeList.size==0)
        {
            return;
        }

        this.GenerateLine();

        // The start point is the label's top-left corner in local space, derived from the pivot;
        // e.g. a centre pivot on a 300x100 label gives x = -150, y = 50, and a bottom-left pivot
        // gives x = 0, y = 100.
        float y = 0.0f;
        float x = 0.0f;
        if (this.pivot == UIWidget.Pivot.Center || this.pivot == UIWidget.Pivot.Top || this.pivot == UIWidget.Pivot.Bottom)
        {
            x = (float)this.width * -0.5f;
        }
        else if (this.pivot == UIWidget.Pivot.BottomRight || this.pivot == UIWidget.Pivot.Right || this.pivot == UIWidget.Pivot.TopRight)
        {
            x = this.width * -1.0f;
        }

        if (this.pivot == UIWidget.Pivot.Center || this.pivot == UIWidget.Pivot.Left || this.pivot == UIWidget.Pivot.Right)
        {
            y = (float)this.height * 0.5f;
        }
        else if (this.pivot == UIWidget.Pivot.Bottom || this.pivot == UIWidget.Pivot.BottomLeft || this.pivot == UIWidget.Pivot.BottomRight)
        {
            y = (float)this.height;
        }
        for (int i = 0; i < mLineList.Count; i++)
        {
            this.mLineList[i].CreateNodeWidget(x, y);
            // A row with no height, such as one made only by a newline, still advances by 18; e.g.
            // rows of height 20 and 0 with a gap of 2 start at y = 50 and 28.
            int height = this.mLineList[i].Height == 0 ? 18 : this.mLineList[i].Height;
            y -= height + this.mLineInterval;
        }

        if (this.layoutCallback != null)
        {
            if (this.mLineList.Count > 0)
            {
                // The reported height adds each row plus its gap, including the gap after the last
                // row; rows of 20 and 0 with a gap of 2 report 42.
                float tempWidth = this.mLineList[0].Width;               
                float tempHeight = 0;
                for (int i = 0; i < this.mLineList.Count; i++)
                {
                    int height = this.mLineList[i].Height == 0 ? 18 : this.mLineList[i].Height;
                    tempHeight += height + this.mLineInterval;
                }
                layoutCallback.Call(this, tempWidth, tempHeight, this.mLineList.Count);
            }
            else
            {
                layoutCallback.Call(this, 0, 0, 0);
            }
        }
    }

    /// <summary>
    /// Counts how many characters from startIndex fit on the row while keeping words whole. It adds
    /// widths until the next one would exceed leftWidth. If the last fitting character ends the
    /// text or is followed by a break character, every fitting character is taken; otherwise the
    /// cut falls just after the last break character seen. A still-empty row (leftWidth equals the
    /// label width) with no break takes whatever fits; otherwise 0 asks the caller for a new row.
    /// </summary>
    private int GetValidTextCountVn(UIRichText txtNode, int startIndex, int leftWidth)
    {
        int lastBreakIndex = -1;
        int validCount = 0;
        float rw = 0;
        bool breakBeforeOuter = false;
        for (int i = startIndex; i < txtNode.textSizeList.Count; i++)
        {
            rw += txtNode.textSizeList[i];
            if (rw > leftWidth) break;
            validCount++;
            if (i + 1 < txtNode.textSizeList.Count)
            {
                if (IsBreakUnicode(txtNode.text[i + 1]))
                {
                    breakBeforeOuter = true;
                }
                else
                {
                    breakBeforeOuter = false;
                }
            }
            else
            {
                breakBeforeOuter = true;
            }
            if(IsBreakUnicode(txtNode.text[i]))
            {
                lastBreakIndex = validCount;
            }
        }
        // Example: "ab cd" with every character 10 wide and 35 left. "a", "b" and the space fit
        // (30), and "c" would reach 40. The next character is "c", not a break, so the cut falls
        // after the space: 3 is returned and "cd" moves to the next row.
        if(breakBeforeOuter)
        {
            return validCount;
        }
        if(leftWidth == this.width && lastBreakIndex == -1)
        {
            return validCount;
        }
        if (lastBreakIndex == -1)
        {
            return 0;
        }
        return lastBreakIndex;
    }

    /// <summary>
    /// Only ASCII letters and the Latin-1 Supplement and Latin Extended blocks (A, B, Additional,
    /// C, D) count as word characters. Digits, spaces, punctuation and every other script, such as
    /// CJK, are break characters.
    /// </summary>
    private bool IsBreakUnicode(char c)
    {
        int unicode = c;
        if (unicode >= 0x41 && unicode < 0x5B)
        {
            return false;
        }
        if (unicode >= 0x61 && unicode < 0x7b)
        {
            return false;
        }
        if (unicode >= 0x80 && unicode < 0x100)
        {
            return false;
        }
        if (unicode >= 0x100 && unicode < 0x180)
        {
            return false;
        }
        if (unicode >= 0x180 && unicode < 0x250)
        {
            return false;
        }
        if (unicode >= 0x1E00 && unicode < 0x1F00)
        {
            return false;
        }
        if (unicode >= 0x2C60 && unicode < 0x2C80)
        {
            return false;
        }
        if (unicode >= 0xA720 && unicode < 0xA800)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Counts leading characters from startIndex whose widths sum to at most leftWidth; e.g. widths
    /// 8, 8, 8 with 20 left give 2. Returns 0 when the first character alone does not fit.
    /// </summary>
    private int GetValidTextCount(List<float> sizeList, int startIndex, int leftWidth)
    {
        int validCount = 0;
        float rw = 0;
        for (int i = startIndex; i < sizeList.Count; i++)
        {
            rw += sizeList[i];
            if (rw > leftWidth) break;
            validCount++;
        }
        return validCount;
    }

    /// <summary>
    /// Fills a pooled sprite from an image node and appends it to the last row, creating the first
    /// row if none exists; GenerateLine has already decided wrapping. Sprite names after the first
    /// go through AddSprite.
    /// </summary>
    private UIRichLine CreateSpriteNode(UIRichImage imgNode)
    {
        RichWidget richWidget = this.getEmptyWidget(RichWidget.WidgetType.sprite);
        UIExFrameASprite node = richWidget.sp;
        node.AtlasName = imgNode.atlasName;
        node.SpriteName = imgNode.spriteList[0];
        if (imgNode.spriteList.Count > 1)
        {
            for (int i = 1; i < imgNode.spriteList.Count; i++)
            {
                node.AddSprite(imgNode.spriteList[i]);
            }
        }

        node.PerfectAfterLoad = false;
        node.width = imgNode.width;
        node.height = imgNode.height;
        node.mIntervalSec = imgNode.interval;
        node.type = imgNode.fillType;
        node.transform.parent = base.transform;
        node.ignoreBatch = imgNode.ignoreBatch;
        // Depths are relative to the label: an unset image depth (-1) becomes 1 and an unset text
        // depth becomes 2, so by default text draws above images. The depth setter later reapplies
        // the label depth plus this value.
        richWidget.depth = imgNode.depth == -1 ? 1 : imgNode.depth + 1;
        int widgetDepth = richWidget.depth + depth;
        if (node.depth != widgetDepth) node.depth = widgetDepth;
        
        // UIRichNodeInfo is a struct declared without initialisation, so every field must be
        // assigned before AddNode; a new field must be set here and in CreateLabelNode.
        UIRichNodeInfo nodeInfo;
        nodeInfo.align = imgNode.align;
        nodeInfo.eventId = imgNode.eventID;
        nodeInfo.param = imgNode.param;
        nodeInfo.scroll = imgNode.canScroll;
        nodeInfo.canScale = imgNode.scale;
        nodeInfo.layoutByUser = imgNode.hasPosition;
        nodeInfo.position = imgNode.position;
        nodeInfo.depth = imgNode.depth;
        nodeInfo.bgAtlas = String.Empty;
        nodeInfo.bgSprite = String.Empty;
        nodeInfo.bgWidth = -1;
        nodeInfo.bgHeight = -1;

        UIRichLine target = this.GetLastRichLine();
        if (target == null)
        {
            target = this.NewLine();
        }
        target.AddNode(richWidget, nodeInfo);
        return target;
    }

    /// <summary>
    /// Wraps the text in NGUI tags, opening stroke, underline, bold and italic in that order and
    /// closing them in reverse; e.g. bold, underlined "hi" becomes "[u][b]hi[/b][/u]".
    /// </summary>
    private UIRichLine CreateLabelNode(UIRichText txtNode, string txt)
    {
        tmpStringBuilder.Length = 0;
        tmpStringBuilder.AppendFormat("{0}{1}{2}{3}{4}{5}{6}{7}{8}", 
            txtNode.stroke ? "[s]" : string.Empty, 
            txtNode.underLine ? "[u]" : string.Empty, 
            txtNode.fontStyle == FontStyle.Bold || txtNode.fontStyle == FontStyle.BoldAndItalic ? "[b]" : string.Empty, 
            txtNode.fontStyle == FontStyle.Italic || txtNode.fontStyle == FontStyle.BoldAndItalic ? "[i]" : string.Empty, 
            txt,
            txtNode.fontStyle == FontStyle.Italic || txtNode.fontStyle == FontStyle.BoldAndItalic ? "[/i]" : string.Empty,
            txtNode.fontStyle == FontStyle.Bold || txtNode.fontStyle == FontStyle.BoldAndItalic ? "[/b]" : string.Empty,
            txtNode.underLine ? "[/u]" : string.Empty,
            txtNode.stroke ? "[/s]" : string.Empty);

        RichWidget richWidget = this.getEmptyWidget(RichWidget.WidgetType.label);
        UILabel node = richWidget.lb;
        // A bitmap font uses bitmapFontName and may use shader bold; otherwise dynamicFontName is
        // used and shader bold is off.
        node.FontName = txtNode.useBitmap ? txtNode.bitmapFontName : txtNode.dynamicFontName;
        node.fontSize = txtNode.fontSize;
        node.SilenceSetText(tmpStringBuilder.ToString());
        node.color = txtNode.color;
        node.effectColor = txtNode.effectColor;
        node.useShaderBold = txtNode.useBitmap && txtNode.useShaderBold ? true : false;
        
        node.effectStyle = txtNode.effectStyle;
        if (txtNode.effectStyle == UILabel.Effect.Shadow)
        {
            node.mEffectDistance.x = txtNode.shadowDistanceX;
            node.mEffectDistance.y = txtNode.shadowDistanceY;
        }

        if (txtNode.gradient)
        {
            node.applyGradient = true;
            node.gradientTop = txtNode.gradientTopColor;
            node.gradientBottom = txtNode.gradientBottomColor;
        }

        node.fontSize = txtNode.fontSize;
        
        richWidget.depth = txtNode.depth == -1 ? 2 : txtNode.depth + 2;
        int widgetDepth = richWidget.depth + depth;
        if (node.depth != widgetDepth) node.depth = widgetDepth;

        node.transform.parent = this.transform;
        node.MakePixelPerfect();
        if (node.width == 0)
        {
            node.MakePixelPerfect();
        }
      
      
        UIRichNodeInfo nodeInfo;
        nodeInfo.align = txtNode.align;
        nodeInfo.eventId = txtNode.eventID;
        nodeInfo.param = txtNode.param;
        nodeInfo.scroll = txtNode.canScroll;
        nodeInfo.canScale = txtNode.scale;
        nodeInfo.position = txtNode.position;
        nodeInfo.layoutByUser = txtNode.hasPosition;
        nodeInfo.depth = txtNode.depth;
        nodeInfo.bgAtlas = txtNode.bgAtlas;
        nodeInfo.bgSprite = txtNode.bgSprite;
        nodeInfo.bgWidth = txtNode.bgWidth;
        nodeInfo.bgHeight = txtNode.bgHeight;

        UIRichLine target = this.GetLastRichLine();
        if (target == null)
        {
            target = this.NewLine();
        }
        target.AddNode(richWidget, nodeInfo);
        return target;
    }

    /// <summary>
    /// Walks the nodes in order and appends each to the current row. A text node is split only when
    /// its whole width overflows the row and no node is positioned by the user. Each pass asks how
    /// many characters fit in what is left of the row, emits them as one label, and repeats on the
    /// rest; a count of 0 starts a new row.
    /// </summary>
    private void GenerateLine()
    {
        for (int i = 0; i < mRichNodeList.size; i++)
        {
            UIRichLine uiRichLine = this.GetLastRichLine();
            if (uiRichLine == null)
            {
                uiRichLine = this.NewLine();
            }
            UIRichNode richNode = mRichNodeList[i];
            if (richNode.richType == UIRichNode.UIRichType.RichTypeText)
            {
                UIRichText txtNode = richNode as UIRichText;
                if (uiRichLine.Width + richNode.width > this.width && !this.mRelayoutByUser)
                {
                    int leftWidth = 0;
                    int startIndex = 0;
                    int validCount = 0;
                    while (true)
                    {
                        leftWidth = this.width - uiRichLine.Width;
                        if (IsKeepWholeWold)
                        {
                            validCount = GetValidTextCountVn(txtNode, startIndex, leftWidth);
                        }
                        else
                        {
                            validCount = GetValidTextCount(txtNode.textSizeList, startIndex, leftWidth);
                        }
                        if (validCount == 0)
                        {
                            uiRichLine = this.NewLine();
                            // If the first remaining character is wider than the whole label,
                            // generation stops here, and neither the rest of this text nor any
                            // later node is laid out.
                            if (txtNode.textSizeList[startIndex] > this.width)
                            {
                                return;
                            }
                          
                            continue;
                        }
                        // Each fitted slice becomes its own label; CreateLabelNode appends it to
                        // the last row, which is the new one whenever a row was just started.
                        tmpStringBuilder.Length = 0;
                        uiRichLine = this.CreateLabelNode(txtNode, tmpStringBuilder.Append(txtNode.text, startIndex, validCount).ToString());
                        startIndex += validCount;                      
                        if (startIndex >= txtNode.text.Length)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    uiRichLine = this.CreateLabelNode(txtNode, txtNode.text);
                }
            }
            else if (richNode.richType == UIRichNode.UIRichType.RichTypeImage)
            {
                UIRichImage imgNode = richNode as UIRichImage;
                // An image that does not fit starts a new row; one wider than the label itself is
                // skipped, which leaves that new row empty.
                if (uiRichLine.Width + richNode.width > this.width && !this.mRelayoutByUser)
                {
                    uiRichLine = this.NewLine();
                    //超长图片
                    if (this.width < imgNode.width)
                    {
                        continue;
                    }
                }
                uiRichLine = this.CreateSpriteNode(imgNode);
            }
            else if (richNode.richType == UIRichNode.UIRichType.RichTypeNewLine)
            {
                // Consecutive newline nodes leave empty rows, which ReLayout advances by 18 each.
                uiRichLine = this.NewLine();
            }
        }
    }

    /// <summary>
    /// Changing the depth moves every in-use pooled widget to the new depth plus its stored
    /// relative depth. Outside play mode the panel is also re-sorted and rebuilt.
    /// </summary>
    public override int depth
    {
        get
        {
            return mDepth;
        }
        set
        {
            if (mDepth != value)
            {
                int j = this.mWidgetList.Count;
                for (int i = 0; i < j; i++)
                {
                    RichWidget _w = this.mWidgetList[i];
                    if (_w.used) _w.widget.depth = value + _w.depth;
                }
                if (!Application.isPlaying)
                {
                    panel.SortWidgets();
                    panel.RebuildAllDrawCalls();
                }
                base.depth = value;
            }
        }
    }
   

    /// <summary>
    /// Returns every pooled widget without destroying it. Each widget is marked unused, parked off
    /// screen and has its text or sprite cleared. Any listener, drag-scroll or scale tween is
    /// disabled, and CreateNodeWidget re-enables the ones a node needs. All rows are then dropped.
    /// </summary>
    private void ClearWidget()
    {
        mLineList.Clear();
        int j = this.mWidgetList.Count;
        for (int i = 0; i < j; i++)
        {
            RichWidget richWidget = this.mWidgetList[i];
            richWidget.used = false;
            richWidget.widget.transform.localPosition = garbagePosition;
            if (richWidget.widgetType == RichWidget.WidgetType.label)
            {
                richWidget.lb.text = string.Empty;
            }
            else
            {
                richWidget.sp.SpriteName = string.Empty;
            }
            if (richWidget.listener != null)
            {
                richWidget.listener.enabled = false;
            }
            if (richWidget.dragScrollView != null)
            {
                richWidget.dragScrollView.enabled = false;
            }
            if (richWidget.scale != null)
            {
                richWidget.scale.enabled = false;
            }
        }
    }

    /// <summary>
    /// Image tags with no sprite name are dropped. Kept images record their atlas for loading, and
    /// an explicitly positioned one turns off wrapping for the whole label.
    /// </summary>
    private void TypeSetImage(MiniHtmlParser.Data d)
    {
        UIRichImage imgNode = new UIRichImage();
        imgNode.InitAttr(d.atom_list);
        if (imgNode.spriteList.Count > 0)
        {
            mRichNodeList.Add(imgNode);
            if (!this.mAtlasList.Contains(imgNode.atlasName))
            {
                this.mAtlasList.Add(imgNode.atlasName);
            }
            if (imgNode.hasPosition)
            {
                this.mRelayoutByUser = true;
            }
        }
        else
        {
            imgNode = null;
        }
    }

    /// <summary>
    /// Requests a text node's background atlas only when both atlas and sprite are given, which
    /// matches the condition under which CreateNodeWidget draws the background.
    /// </summary>
    private void CheckTxtNodeAtlas(UIRichText txtNode)
    {
        if (!string.IsNullOrEmpty(txtNode.bgAtlas) && !string.IsNullOrEmpty(txtNode.bgSprite))
        {
            if (!this.mAtlasList.Contains(txtNode.bgAtlas))
            {
                this.mAtlasList.Add(txtNode.bgAtlas);
            }
        }
    }

    /// <summary>
    /// Appends a ready-made text node without parsing; Init clears the list on its next run, so the
    /// node lasts only until the text changes.
    /// </summary>
    [DoNotToLua]
    public void AddNewTextNode(UIRichText textNode)
    {
        this.mRichNodeList.Add(textNode);
    }

    /// <summary>
    /// A literal backslash-n and a real newline both split the text; e.g. "a", newline, newline,
    /// "b" gives the segments "a", "" and "b". A newline node follows every segment except the
    /// last, using the same tag attributes. Empty segments get no text node, so repeated newlines
    /// produce empty rows.
    /// </summary>
    private void TypeSetText(String text, MiniHtmlParser.Data d)
    {
        if (text.Contains("\\n") || text.Contains("\n"))
        {
            String src = text.Replace("\\n", "\n");
            String[] strList = src.Split(new char[] { '\n' });
            for (int i = 0; i < strList.Length; i++ )
            {
                if (!string.IsNullOrEmpty(strList[i]))
                {
                    UIRichText txtNode = new UIRichText();
                    txtNode.text = strList[i];
                    txtNode.richLabel = this;
                    txtNode.InitAttr(d.atom_list);
                    CheckTxtNodeAtlas(txtNode);
                    if (txtNode.hasPosition)
                    {
                        this.mRelayoutByUser = true;
                    }
                }
                if (i < strList.Length - 1)
                {
                    //每个\n都需要生成一个换行节点，用默认属性就行了
                    UIRichNewLine newLineNode = new UIRichNewLine();
                    newLineNode.InitAttr(d.atom_list);
                    mRichNodeList.Add(newLineNode);                    
                }
            }
        }
        else
        {
            UIRichText txtNode = new UIRichText();
            txtNode.text = text;
            txtNode.richLabel = this;
            txtNode.InitAttr(d.atom_list);
            CheckTxtNodeAtlas(txtNode);
            if (txtNode.hasPosition)
            {
                this.mRelayoutByUser = true;
            }
        }
    }
    #endregion
    #region callback

    public void RemoveCallback(int id)
    {
        if (mCallbackList != null && mCallbackList.ContainsKey(id))
        {
            this.mCallbackList.Remove(id);
        }
    }

    /// <summary>
    /// Registering an id that already exists replaces its function.
    /// </summary>
    public void AddCallback(int id, LuaFunction func)
    {
        if (mCallbackList == null)
        {
            mCallbackList = new Dictionary<int, LuaFunction>();
        }
        if (!mCallbackList.ContainsKey(id))
        {
            mCallbackList.Add(id, func);
        }
        else
        {
            mCallbackList[id] = func;
        }
    }

    /// <summary>
    /// Missing or null entries are ignored, so clicking a node whose event id has no registered
    /// function does nothing.
    /// </summary>
    [DoNotToLua]
    public void NodeClickCallback(int id, GameObject o, string param)
    {
        if (mCallbackList != null && mCallbackList.ContainsKey(id) && mCallbackList[id] != null)
        {
            this.mCallbackList[id].Call(o, param);
        }
    }
    #endregion

    /// <summary>
    /// Builds a GameObject under the parent with an identity local transform and the parent's
    /// layer, then gives it the next free depth. Text is set last; this only marks the label dirty,
    /// so parsing and layout wait for its first OnUpdate.
    /// </summary>
    static public UIRichlabel Create(GameObject parent, string text, int width, int height)
    {
        GameObject go = new GameObject();
        go.name = "Richlabel";
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        UIRichlabel newRichLabel = go.AddComponent<UIRichlabel>();
        newRichLabel.depth = NGUITools.CalculateNextDepth(parent);
        // Set the default sizes
        newRichLabel.width = width;
        newRichLabel.height = height;
        newRichLabel.text = text;
        return newRichLabel;
    }

    /// <summary>
    /// Runs only when dirty and rebuilds the node list from the parser output: entries with empty
    /// data are image tags and the rest are text. Layout does not start here. The atlas callback
    /// sets mNeedReLayout once ResCommon has the atlases, so images can be measured first.
    /// </summary>
    private void Init()
    {
        if (!this.mDirty)
        {
            return;
        }

        currentRichLabel = this;
        mRichNodeList.Clear();
        mRelayoutByUser = false;
        mDirty = false;

        if (!String.IsNullOrEmpty(mText))
        {
            BetterList<MiniHtmlParser.Data> l = mRichParser.Parse(this.text);
            for (int i = 0, imax = l.size; i < imax; ++i)
            {
                MiniHtmlParser.Data d = l[i];
                if(string.IsNullOrEmpty(d.data))
                {
                    TypeSetImage(d);
                }
                else
                {            
                    TypeSetText(d.data,d);
                }
            }
        }
        
        ResCommon.instance.getAtlases(mAtlasList, () =>
        {
            currentRichLabel = this;
            for (int i = 0, imax = this.mRichNodeList.size; i < imax; i++ )
            {          
                if (this.mRichNodeList[i].richType == UIRichNode.UIRichType.RichTypeImage)
                {
                    UIRichImage imgNode = mRichNodeList[i] as UIRichImage;
                    // An image without an explicit size takes its sprite's size including padding,
                    // times the atlas pixel size, rounded up to an even number; e.g. a 31x20
                    // sprite with no padding at pixel size 1 becomes 32x20. If the atlas or sprite
                    // is not found, the size stays zero.
                    if (imgNode.width == 0 || imgNode.height == 0)
                    {
                        UIAtlas atlas = ResCommon.instance.getAtlas(null, imgNode.atlasName, null);
                        if (atlas != null)
                        {
                            UISpriteData sd = atlas.GetSprite(imgNode.spriteList[0]);
                            if (sd != null)
                            {
                                int w = Mathf.RoundToInt(atlas.pixelSize * (sd.width + sd.paddingLeft + sd.paddingRight));
                                int h = Mathf.RoundToInt(atlas.pixelSize * (sd.height + sd.paddingTop + sd.paddingBottom));

                                if ((w & 1) == 1)
                                {
                                    ++w;
                                }

                                if ((h & 1) == 1)
                                {
                                    ++h;
                                }
                                imgNode.width = w;
                                imgNode.height = h;
                            }
                        }
                    }
                    
                }
            }
            this.mNeedReLayout = true;
            return;
        });
    }

    public String text
    {
        get
        {
            return this.mText;
        }
        set
        {
            // Null or unchanged text is ignored, so assigning the same string again does not
            // reparse.
            if (value == null || this.mText == value)
            {
                return;
            }

            this.mText = value;
            this.mDirty = true;
            this.forceRefresh();
        }
    }

    public void SetString(string text)
    {
        this.text = text;
    }

    /// <summary>
    /// Init runs before ReLayout. Layout happens in the same update only if the atlas callback has
    /// already set mNeedReLayout; otherwise it happens on a later update.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();
        if (mDirty) Init();
        if (mNeedReLayout) ReLayout();
    }
    
}
