/*
 * Holds one laid-out row of a rich label. AddNode appends a pooled widget together with its layout
 * info, adding the widget's width to the row's width and raising the row's height to the tallest
 * widget. Once every row is built, CreateNodeWidget places the row's widgets left to right,
 * shifting the whole row for horizontal alignment and each node for vertical alignment. It also
 * attaches optional background sprites, colliders, drag-scroll, press-scale tweens and click
 * listeners. Components cached on the RichWidget are reused, so later layouts of a pooled widget
 * do not add duplicates.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIRichLine
{
    public int LineIndex;
    public int Width;
    public int Height;
    public UIRichlabel richLabel;
    public UIHAlign algin;
    /// <summary>
    /// Parallel to mNodeInfo: the widget at index i is laid out with the info at the same index, so
    /// AddNode always appends to both lists together.
    /// </summary>
    protected List<UIRichlabel.RichWidget> mLineNodes = new List<UIRichlabel.RichWidget>();
    protected List<UIRichNodeInfo> mNodeInfo = new List<UIRichNodeInfo>();

    /// <summary>
    /// Easing curve used only when the scale tween plays in reverse on release; from and to below
    /// are the pressed-state endpoints, shrinking a held node to 90 percent.
    /// </summary>
    private static AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0, 0, -1.6062843799591064f, -1.6062843799591064f),
        new Keyframe(0.49989745020866394f, -0.9955795407295227f, -1.9608029127120972f, -1.9608029127120972f),
        new Keyframe(0.5030023455619812f, -0.9954962134361267f, 3.8019328117370605f, 3.8019328117370605f), new Keyframe(1f, 1f, 4.453876972198486f, 4.453876972198486f));
    private static Vector3 from = Vector3.one;
    private static Vector3 to = new Vector3(0.9f, 0.9f, 1);

    public UIRichLine()
    {
        this.algin = UIHAlign.UIAlign_AtLeft;
    }
    
    /// <summary>
    /// Width is the sum of every added widget's width and Height is the tallest; e.g. widgets 40x20
    /// and 60x30 give a 100x30 row. The row never checks the label width itself; GenerateLine
    /// decides when a new row starts.
    /// </summary>
    public void AddNode(UIRichlabel.RichWidget node, UIRichNodeInfo nodeInfo)
    {
        mLineNodes.Add(node);
        mNodeInfo.Add(nodeInfo);
        UIWidget widget = node.widget;
        this.Width += widget.width;
        if (widget.height > this.Height)
        {            
            this.Height = widget.height;
        }
    }

    /// <summary>
    /// Left shift that aligns the row inside the label width; e.g. a label 200 wide and a row 120
    /// wide give 40 for centre and 80 for right. A row wider than the label gives a negative shift.
    /// </summary>
    private float GetOffsetX()
    {
        switch(this.algin)
        {
            case UIHAlign.UIAlign_AtCenter:
                return (this.richLabel.width - Width) * 0.5f;
            case UIHAlign.UIAlign_AtRight:
                return (this.richLabel.width - Width);
            default:
                return 0;
        }
    }

    /// <summary>
    /// Scratch vector shared by every row; assigning it to localPosition copies the struct, so
    /// later writes do not move widgets already placed.
    /// </summary>
    static private Vector3 offset = Vector3.zero;
    public void CreateNodeWidget(float offset_x, float offset_y)
    {
        float local_offset_x = this.GetOffsetX() + offset_x;
        float local_offset_y = 0;
        for (int i = 0; i < mLineNodes.Count; i++)
        {
            UIRichlabel.RichWidget _w = mLineNodes[i];
            UIWidget _ui = _w.widget;
            UIRichNodeInfo info = mNodeInfo[i];

            // Vertical offset is measured down from the row top, so centre and bottom move the
            // node by half or all of the spare height; e.g. a row 30 high and a node 20 high give
            // -5 for centre. The stored position is the node's centre, hence the half-width and
            // half-height terms.
            if (!info.layoutByUser)
            {
                switch (info.align)
                {
                    case UIVAlign.UIAlign_AtCenter:
                        local_offset_y = (this.Height - _ui.height) * -0.5f;
                        break;
                    case UIVAlign.UIAlign_AtBottom:
                        local_offset_y = (this.Height - _ui.height) * -1f;
                        break;
                    default:
                        local_offset_y = 0;
                        break;
                }
                offset.Set(local_offset_x + _ui.width * 0.5f, offset_y + local_offset_y - _ui.height * 0.5f, 0f);
                
            }else
            {
                offset = info.position;
            }
            _ui.transform.localPosition = offset;

            // Background sprites are attached only to label nodes. The sprite becomes the label's
            // child at its origin, two depths below it, both as an absolute depth and as the
            // relative depth that the label's depth setter reapplies. A bgWidth or bgHeight of
            // zero or less falls back to the label's own size.
            if (!string.IsNullOrEmpty(info.bgAtlas) && !string.IsNullOrEmpty(info.bgSprite))
            {
                UILabel lb = _ui as UILabel;
                if (lb != null)
                {
                    UIRichlabel.RichWidget _bgSp = richLabel.getEmptyWidget(UIRichlabel.RichWidget.WidgetType.bgSprite);
                    UIExFrameASprite sp = _bgSp.sp;
                    sp.AtlasName = info.bgAtlas;
                    sp.SpriteName = info.bgSprite;
                    sp.name = "bg";
                    sp.type = UIBasicSprite.Type.Sliced;
                    sp.width = info.bgWidth > 0 ? info.bgWidth : lb.width;
                    sp.height = info.bgHeight > 0 ? info.bgHeight : lb.height;
                    int depth = lb.depth - 2;
                    if (sp.depth != depth) sp.depth = depth;
                    Transform t = sp.transform;
                    t.parent = _ui.transform;
                    t.localPosition = Vector3.zero;
                    _bgSp.depth = _w.depth - 2;                    
             
                    sp.PerfectAfterLoad = false;
                }
            }

            local_offset_x += _ui.width;

            // Only nodes with an event id of zero or more become interactive; the default -1
            // leaves the widget without a collider or listener.
            if (info.eventId >= 0)
            {
                NGUITools.AddWidgetCollider(_ui.gameObject);
                if (info.scroll)
                {
                    UIDragScrollView sv = null;
                    // ClearWidget disables cached components between layouts; they are re-enabled
                    // here rather than added again.
                    if (_w.dragScrollView == null)
                    {
                        sv = _ui.gameObject.AddComponent<UIDragScrollView>();
                        _w.dragScrollView = sv;
                    }
                    else
                    {
                        sv = _w.dragScrollView;
                        sv.enabled = true;
                    }
                    
                }
                if (info.canScale)
                {
                    // The handlers below capture pressed, executed and scale for each node
                    // separately, so each node keeps its own press state.
                    bool pressed = false;
                    bool executed = false;
                    TweenScale scale = null;
                    if (_w.scale == null)
                    {
                        scale = _ui.gameObject.AddComponent<TweenScale>();
                        _w.scale = scale;
                    }
                    else
                    {
                        scale = _w.scale;
                        scale.enabled = true;
                    }
                    scale.enabled = false;
                    scale.from = new Vector3(1, 1, 1);
                    scale.to = new Vector3(1.2f, 1.2f, 1);
                    scale.duration = 0.08f;
				
                    UIEventListener listener = null;

                    if (_w.listener == null)
                    {
                        listener = UIEventListener.Get(_ui.gameObject);
                        _w.listener = listener;
                    }
                    else
                    {
                        listener = _w.listener;
                        listener.enabled = true;
                    }
                    // Assigning onPress replaces any handler left from an earlier layout. A press
                    // plays the shrink forward. A release plays it back with the custom curve, and
                    // if the press was not cancelled it raises the click once, when the reverse
                    // tween finishes.
                    listener.onPress = (GameObject o, bool b) =>
                    {
                        if (b)
                        {
                            executed = false;
                            pressed = true;
                            scale.from = from;
                            scale.to = to;
                            scale.duration = 0.1f;
                            scale.method = TweenType.linear;
                            scale.PlayForward();
                        }
                        else
                        {
                            scale.onfinishedCallBack = null;
                            if (pressed)
                            {
                                scale.onfinishedCallBack = (bool forward) =>
                                {
                                    if (forward == false && !executed)
                                    {
                                        executed = true;
                                        this.richLabel.NodeClickCallback(info.eventId, _ui.gameObject, info.param);
                                    }
                                };
                            }
                            pressed = false;
                            scale.duration = 0.2f;
                            scale.method = TweenType.linear;
                            scale.animationCurve = animationCurve;
                            scale.PlayReverse();
                        }
                    };
                    // Starting a drag clears pressed, so releasing after a drag shrinks back
                    // without raising the click.
                    listener.onDragStart = (GameObject o) =>
                    {
                        pressed = false;
                    };
                }
                else
                {
                    UIEventListener listener = null;
                    if (_w.listener == null)
                    {
                        listener = UIEventListener.Get(_ui.gameObject);
                        _w.listener = listener;
                    }
                    else
                    {
                        listener = _w.listener;
                        listener.enabled = true;
                    }
                    // Non-scaling nodes raise the click at once through the label, which looks up
                    // the Lua function by the node's event id.
                    listener.onClick = (GameObject o) =>
                    {
                        this.richLabel.NodeClickCallback(info.eventId, _ui.gameObject, info.param);
                    };
                }
               
            }
        }
    }  
}
