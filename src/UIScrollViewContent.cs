/*
 * Lays out a scrolling list of variable-size cells inside an NGUI UIScrollView. Only a small pool
 * of GameObjects cloned from a template is bound, and only to cells near or inside the visible
 * area; Lua fills each bound node. Cells are plain records kept in a doubly linked list, closed
 * into a ring in cycle mode, plus an index array; ReCalCellList stacks them edge to edge from the
 * first cell. WrapContent runs on every clip move and binds or releases nodes either by a page
 * window or, in cycle and auto-dock modes, by a flood outward from the visible cells.
 * CreateScrollView builds the view, and Init must wire the panel before ResetCellNum creates
 * cells; docking methods turn cell edges into panel offsets and drive a SpringPanel.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LuaInterface;

public class UIScrollViewContent : MonoBehaviour
{
    /// <summary>
    /// Pairs a child object name (key) with a component type name (value); InitGameObject resolves
    /// every pair on each new node.
    /// </summary>
    class kvPaire
    {
        public string key;
        public string value;
    }

    /// <summary>
    /// Layout record for one list entry; it outlives the GameObject shown for it, which is attached
    /// through node only while the cell is in range.
    /// </summary>
    class Cell
    {
        public float height;
        public float width;
        public ChildNode node;
        public int index;
        /// <summary>
        /// Center of the cell in the scroll view's local space; bounds is derived from it and the
        /// size by CalCellBoundingBox.
        /// </summary>
        public Vector2 position;
        /// <summary>
        /// Panel-length page that the cell's leading edge falls on, counted from the first cell;
        /// only the paged WrapContent branch reads it.
        /// </summary>
        public int page;
        public Bounds bounds;
        public bool inCycle;
        public Vector2 cyclePosition;
        public Bounds cycleBounds;
        public bool inCircle;
        public Vector2 backUpPosition;
        /// <summary>
        /// When true, the next pass that holds a node for this cell rewrites its position, name and
        /// size; UpdateCell and OnCellInvisible clear it.
        /// </summary>
        public bool forceUpdate = true;
        /// <summary>
        /// Visited mark for one CheckCellVisible flood; WrapContent clears every cell's mark before
        /// each flood.
        /// </summary>
        public bool check;
        /// <summary>
        /// Neighbors in list order; in cycle mode the last cell's next is the first and the first
        /// cell's prev is the last.
        /// </summary>
        public Cell prev;
        public Cell next;
    };

    /// <summary>
    /// Pooled GameObject cloned from the template, with the handles that WrapContent and the Lua
    /// callbacks need.
    /// </summary>
    class ChildNode
    {
        public UIWidget widget;
        public Transform trans;
        public GameObject obj;
        public Cell cell;
        public UIScrollViewContent parent;
        /// <summary>
        /// Serial number from CellCreateCount, passed to Lua when useCreateIndex is set; it stays
        /// the same while the node is reused for other cells.
        /// </summary>
        public int createIndex;
        public bool active
        {
            get { return obj.activeInHierarchy; }
            set { obj.SetActive(value); }
        }
        /// <summary>
        /// Components found through Dic, in Dic order, appended after the index in every Lua call
        /// for this node.
        /// </summary>
        public List<object> table = new List<object>();

        public List<UIWidget> widgets = new List<UIWidget>();
    }

    /// <summary>
    /// Next createIndex to hand out; it only grows.
    /// </summary>
    int CellCreateCount = 0;

    Cell mFirstCell;
    Cell mLastCell;
	/// <summary>
	/// Number of linked cells; ReCalCellList resets it to the count it actually walked.
	/// </summary>
	int mCellCount;

    /// <summary>
    /// Pages on each side of the current page whose cells keep nodes in paged mode; with 1, cells
    /// on up to three pages hold nodes.
    /// </summary>
    int mCachePageNum = 1;
    UIScrollView mScrollView;
    UIPanel mPanel;
    Transform mTrans;
    /// <summary>
    /// Content length along the scroll axis, from the first cell's leading edge to the last cell's
    /// trailing edge, set by ReCalCellList.
    /// </summary>
    float mTotalWidth;
    float mTotalHeight;
    /// <summary>
    /// Content length divided by panel length, truncated; the paged branch does no work past this
    /// page.
    /// </summary>
    int mTotalPage;

    /// <summary>
    /// Spring strength for the non-forced MoveToMin and MoveToMax and for sliding MoveTo.
    /// </summary>
    public float speed = 13.0f;
    float offset = 0;

    public bool mAutoDock;
    /// <summary>
    /// Closes the cell list into a ring and switches WrapContent to the flood path with
    /// CallRecycle.
    /// </summary>
    bool isCycle = false;

    GameObject templateObj;
    SpringPanel springPanel;
    int pageLoad;

    /// <summary>
    /// Cells by index, rebuilt by ResetCellList from the linked list; GetCellByIndex, and through
    /// it UpdateCell, read only this array.
    /// </summary>
    BetterList<Cell> mCellList = new BetterList<Cell>();
    /// <summary>
    /// Cells intersecting the panel in cycle and auto-dock modes, sorted after each flood so
    /// element 0 is the leading one.
    /// </summary>
    List<Cell> mVisibleCellList = new List<Cell>();

    enum MoveDirect
    {
        None,

        Left,
        Right,

        Up,
        Down
    }
    /// <summary>
    /// Last drag direction from onDragCallback; while it is None, CallRecycle does nothing.
    /// </summary>
    MoveDirect moveDirect = MoveDirect.None;

    /// <summary>
    /// Turning auto-dock on removes drag momentum and spring, since Press docks the list to a cell
    /// on release; turning it off restores MomentumAndSpring. The setter uses mScrollView, so it
    /// must run after Init.
    /// </summary>
    public bool autoDock
    {
        get
        {
            return mAutoDock;
        }

        set
        {
            if (value)
            {
                mScrollView.dragEffect = UIScrollView.DragEffect.None;
            }
            else
            {
                mScrollView.dragEffect = UIScrollView.DragEffect.MomentumAndSpring;
            }

            mAutoDock = value;
        }
    }

    /// <summary>
    /// When false, nodes that leave range stay bound to their cells in WrapContent and
    /// CheckCellVisible; RemoveCell still returns them.
    /// </summary>
    public bool isGiveBack = true;
    public bool useCreateIndex = false;
    /// <summary>
    /// Only gates the Lua refresh of cells that already hold a node in the paged branch; newly
    /// bound nodes are always filled.
    /// </summary>
    private bool isUpdateCell = true;

    /// <summary>
    /// Lazily caches the transform; Init also sets mTrans to the scroll view's transform, which
    /// belongs to this same object.
    /// </summary>
    public Transform cacheTrans
    {
        get
        {
            if(mTrans == null)
            {
                mTrans = transform;
            }
            return mTrans;
        }
    }

    private void SetVisible(Cell cell)
    {
        
    }

    /// <summary>
    /// Restacks every cell after the first edge to edge along the scroll axis, renumbers indices
    /// from 0, recomputes page and bounds, then derives total length, page count and cell count.
    /// The first cell is skipped because EnsureFirstCell anchors it.
    /// </summary>
    void ReCalCellList()
    {
        if (mCellCount == 0 || mFirstCell == null)
        {
            return;
        }

        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            // offsetX starts at the first cell's right edge and firstX is its left edge; each
            // later cell is centered half its width past offsetX, which then advances by that
            // width.
            float offsetX = mFirstCell.position.x + mFirstCell.width * 0.5f;
            float firstX = mFirstCell.position.x - mFirstCell.width * 0.5f;
            int reallyCellCount = 1;
            ForeachCell(delegate (Cell cell)
            {
                if (System.Object.ReferenceEquals(cell, mFirstCell))
                {
                    return true;
                }
                cell.index = reallyCellCount++;
                cell.position.y = 0;
                cell.position.x = offsetX + cell.width * 0.5f;
                CalCellBoundingBox(cell);
                offsetX += cell.width;

                // Example: panel width 400, cells 100 wide, first at x -150 (left edge -200). The
                // second lands at x -50; the fifth has left edge 200, so its page is (200 - -200)
                // / 400 = 1.
                cell.page = (int)((cell.position.x - cell.width * 0.5f - firstX) / mPanel.width);
                return true;
            });

            if (mCellCount > 1)
            {
                // With ten cells of 100 this gives 1000, so mTotalPage is 1000 / 400 = 2.
                mTotalWidth = mLastCell.position.x + mLastCell.width * 0.5f - (mFirstCell.position.x - mFirstCell.width * 0.5f);
                mTotalPage = (int)(mTotalWidth / mPanel.width);
            }
            else
            {
                mTotalWidth = mFirstCell.width + 0;
                mTotalPage = 0;
            }
            mCellCount = reallyCellCount;
        }
        else
        {
            // Vertical lists grow downward: offsetY starts at the first cell's bottom edge and
            // each cell goes below the previous one; page is how far its top edge lies below the
            // first top edge, in panel heights.
            float offsetY = mFirstCell.position.y - mFirstCell.height * 0.5f;
            float firstY = mFirstCell.position.y + mFirstCell.height * 0.5f;
            int reallyCellCount = 1;
            ForeachCell(delegate (Cell cell)
            {
                if (System.Object.ReferenceEquals(cell, mFirstCell))
                {
                    return true;
                }

                cell.position.x = 0;
                cell.index = reallyCellCount++;
                cell.position.y = offsetY - cell.height * 0.5f;
                CalCellBoundingBox(cell);
                offsetY -= cell.height;

                cell.page = (int)(((cell.position.y + cell.height * 0.5f) - firstY) / mPanel.height * -1);
                return true;
            });
            mCellCount = reallyCellCount;

            if (mCellCount > 1)
            {
                mTotalHeight = mFirstCell.position.y + mFirstCell.height * 0.5f - (mLastCell.position.y - mLastCell.height * 0.5f);
                mTotalPage = (int)(mTotalHeight / mPanel.height);
            }
            else
            {
                mTotalHeight = mFirstCell.height + 0;
                mTotalPage = 0;
            }
        }
    }

    /// <summary>
    /// Takes a node from the front of the pool, first cloning a new one from the template when the
    /// pool is empty, and activates it; the caller sets position and size.
    /// </summary>
    ChildNode GetFreeNode()
    {
        ChildNode node = null;
        if (mFreeCellItemList.Count == 0)
        {
            InitGameObject();
        }

        node = mFreeCellItemList[0];
        mFreeCellItemList.RemoveAt(0);
        if (!node.obj.activeInHierarchy)
        {
            node.obj.SetActive(true);
        }
        return node;

    }

    /// <summary>
    /// Returns a node to the pool. With a cell, the Lua invisible callback runs first, while
    /// cell.node still points at this node, because OnCellInvisible reads its createIndex and
    /// table. The node is then renamed, hidden, and moved four default cell sizes off the scroll
    /// axis.
    /// </summary>
    void giveBackCell(ChildNode node, Cell cell = null)
    {
        if (cell != null)
        {
            OnCellInvisible(node.obj, cell);
        }
        node.obj.name = "FreeCell";
        node.obj.SetActive(false);
        node.obj.transform.localPosition =
            mScrollView.movement == UIScrollView.Movement.Horizontal ? new Vector3(0, cellDefaultSize.y * 4, 0) : new Vector3(cellDefaultSize.x * 4, 0, 0);
        mFreeCellItemList.Add(node);
    }

    /// <summary>
    /// Idle nodes; GetFreeNode takes from the front and giveBackCell appends.
    /// </summary>
    List<ChildNode> mFreeCellItemList = new List<ChildNode>();
    /// <summary>
    /// Factory called from Lua: adds a soft-clipped UIScrollView of viewport size v_size under
    /// parent, attaches this component and sets its fields. Init and ResetCellNum, called last,
    /// depend on templateObj, springPanel and cellDefaultSize. dic holds ':'-separated
    /// 'childName|ComponentType' entries. Returns null after a Lua traceback when parent is missing
    /// or inactive, or when no scroll view with a panel was made.
    /// </summary>
    public static UIScrollViewContent CreateScrollView(GameObject parent, Vector2 v_size, Vector2 c_size, int c_num, UIScrollView.Movement s_type,
        GameObject templateObj, LuaFunction updateFunc, string dic, bool isCycle, bool useCIndex = false)
    {
        if (parent == null || !parent.activeInHierarchy)
        {
            UIHelper.Log("parent is null or parent.active = false, while create ScrollView");
            LuaScriptMgr.Instance.DoString("loginfo(debug.traceback())");
            return null;
        }

        UIScrollView scrollView = NGUITools.AddChildComp("UIScrollView", parent) as UIScrollView;
        if (scrollView == null || scrollView.panel == null)
        {
            UIHelper.Log("err while create ScrollView");
            LuaScriptMgr.Instance.DoString("loginfo(debug.traceback())");
            return null;
        }
        scrollView.movement = s_type;

        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scrollView.panel.SetRect(0, 0, v_size.x, v_size.y);

        scrollView.dragEffect = UIScrollView.DragEffect.MomentumAndSpring;
        scrollView.panel.clipSoftness = Vector2.zero;
        UIScrollViewContent scrollViewContent = scrollView.gameObject.AddComponent<UIScrollViewContent>();
        scrollViewContent.cellDefaultSize = c_size;
        scrollViewContent.onUPdateItem = updateFunc;
        scrollViewContent.templateObj = templateObj;
        scrollViewContent.useCreateIndex = useCIndex;
        scrollViewContent.isCycle = isCycle;

        scrollViewContent.springPanel = scrollViewContent.gameObject.AddComponent<SpringPanel>();
        // On this path Init clears this handler again, because autoDock is still false there; the
        // stop callback then comes from onStoppedMoving or SpringScrollView.
        scrollViewContent.springPanel.onFinished = scrollViewContent.ExcuteMoveStopCallBack;
        if (!string.IsNullOrEmpty(dic))
        {
            // Example: "Name|UILabel:Icon|UISprite" gives two pairs; empty segments, such as one
            // after a trailing ':', are skipped.
            string[] arr = dic.Split(':');
            for (int i = 0; i < arr.Length; i++)
            {
                if (string.IsNullOrEmpty(arr[i])) continue;
                string[] k_v = arr[i].Split('|');
                kvPaire kv = new kvPaire();
                kv.key = k_v[0];
                kv.value = k_v[1];
                scrollViewContent.Dic.Add(kv);
            }
        }

        // Init must come first: ResetCellNum and WrapContent use mScrollView and mPanel, which
        // Init sets.
        scrollViewContent.Init();
        scrollViewContent.ResetCellNum(c_num);

        return scrollViewContent;
    }

    /// <summary>
    /// Visitor for the list walks; returning false stops the walk.
    /// </summary>
    delegate bool DoCell(Cell cell);
    /// <summary>
    /// Walks forward from mFirstCell until the visitor returns false, the chain ends, or the walk
    /// wraps back to the first cell, so a ring is visited once.
    /// </summary>
    void ForeachCell(DoCell d)
    {
        Cell cell = mFirstCell;
        if (cell == null)
        {
            return;
        }
        while (true)
        {
            bool r = d(cell);
            if (!r)
            {
                break;
            }
            cell = cell.next;

            if (cell == null || System.Object.ReferenceEquals(cell, mFirstCell))
            {
                break;
            }
        }

    }

    /// <summary>
    /// Same walk backward from mLastCell, stopping when it wraps back to the last cell.
    /// </summary>
    void ReForeachCell(DoCell d)
    {
        Cell cell = mLastCell;
        if (cell == null)
        {
            return;
        }
        while (true)
        {
            bool r = d(cell);
            if (!r)
            {
                break;
            }
            cell = cell.prev;

            if (cell == null || System.Object.ReferenceEquals(cell, mLastCell))
            {
                break;
            }
        }
    }

    /// <summary>
    /// True when the content is longer than the panel along the scroll axis.
    /// </summary>
    bool CanRecycle()
    {
        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            return mTotalWidth > mPanel.width;
        }
        else
        {
            return mTotalHeight > mPanel.height;
        }
    }

    /// <summary>
    /// Marks every cell so the next WrapContent rewrites node position, name and size, and calls
    /// Lua where that is allowed.
    /// </summary>
    void ResetAllFlag()
    {
        ForeachCell(delegate (Cell cell)
        {
            cell.forceUpdate = true;
            return true;
        });
    }

    /// <summary>
    /// Looks up through the index array, not the list, so it is right only after ResetCellList has
    /// run for the current list; an index outside it gives null.
    /// </summary>
    Cell GetCellByIndex(int index)
    {
        if(index < 0 || index >= mCellList.size)
        {
            return  null;
        }
        return mCellList[index];
    }

    /// <summary>
    /// Unlinks a cell, moves the list ends if needed, and returns its node through the invisible
    /// callback. A cell whose next is itself is the only member of a ring, so both neighbors are
    /// cleared. When the first cell goes, its successor is re-anchored at the panel's leading edge;
    /// the other positions wait for ReCalCellList.
    /// </summary>
    void RemoveCell(Cell cell)
    {
        Cell prev = cell.prev;
        Cell next = cell.next;

        if (System.Object.ReferenceEquals(next, cell))
        {
            prev = null;
            next = null;
        }

        cell.prev = null;
        cell.next = null;

        if(prev != null)
        {
            prev.next = next;
        }
        if(next != null)
        {
            next.prev = prev;
        }

        if (System.Object.ReferenceEquals(cell, mFirstCell))
        {
            mFirstCell = next;
            EnsureFirstCell();
        }
        if (System.Object.ReferenceEquals(cell, mLastCell))
        {
            mLastCell = prev;
        }

        if (cell.node != null)
        {
            giveBackCell(cell.node, cell);
            cell.node = null;
        }
        mCellCount--;
    }

    /// <summary>
    /// Appends at the tail. The first cell is anchored by EnsureFirstCell and, in cycle mode,
    /// linked to itself; later cells in cycle mode close the ring back to the first. Positions past
    /// the first are set later by ReCalCellList.
    /// </summary>
    void AddCell(Cell cell)
    {
        if (mFirstCell == null)
        {
            mFirstCell = cell;
            EnsureFirstCell();

			if (isCycle)
			{
				mFirstCell.next = cell;
				mFirstCell.prev = cell;
			}

			mLastCell = cell;
            mCellCount = 1;

        }
        else if (mFirstCell == mLastCell)
        {
            mFirstCell.next = cell;
            cell.prev = mFirstCell;

			if (isCycle)
			{
				mFirstCell.prev = cell;
				cell.next = mFirstCell;
			}

			mLastCell = cell;
            mCellCount = 2;
        }
        else
        {
            mLastCell.next = cell;
            cell.prev = mLastCell;

			if (isCycle)
			{
				cell.next = mFirstCell;
				mFirstCell.prev = cell;
			}

			mLastCell = cell;
            mCellCount++;
        }
    }

    /// <summary>
    /// Child name and component type pairs parsed by CreateScrollView.
    /// </summary>
    List<kvPaire> Dic = new List<kvPaire>();

    /// <summary>
    /// Removes the cell at index; ReCalCellList shifts the later cells back and renumbers them, and
    /// the index array is rebuilt before WrapContent so that UpdateCell finds the right cells.
    /// </summary>
    public void DeleteCell(int index)
    {
        if(index >= mCellCount)
        {
            return;
        }

        Cell cell = GetCellByIndex(index);
        if(cell == null)
        {
            return;
        }

        RemoveCell(cell);
        mVisibleCellList.Remove(cell);
        ReCalCellList();
        ResetCellList();
        ResetAllFlag();
        WrapContent();
    }

    /// <summary>
    /// Grows or shrinks the list to cell_count: extra cells come off the tail and new ones get
    /// cellDefaultSize. The visible list is cleared so the flood restarts from both list ends.
    /// Layout and index array are rebuilt in that order before WrapContent, and the panel is docked
    /// last.
    /// </summary>
    public void ResetCellNum(int cell_count)
    {
        if (cell_count == mCellCount)
        {
            return;
        }
        if (mCellCount > cell_count)
        {
            for (int i = 0, len = mCellCount - cell_count; i < len; i++)
            {
                RemoveCell(mLastCell);
            }
        }
        else
        {
            for (int i = 0, len = cell_count - mCellCount; i < len; i++)
            {
                Cell cell = new Cell();
                cell.height = cellDefaultSize.y;
                cell.width = cellDefaultSize.x;
                cell.node = null;
                cell.forceUpdate = true;
                AddCell(cell);
            }
        }

        mVisibleCellList.Clear();
        ReCalCellList();
        ResetCellList();
        ResetAllFlag();
        WrapContent();

        DockPanel();
    }

    /// <summary>
    /// Rebuilds the index array in list order, resetting size instead of allocating a new array.
    /// </summary>
    void ResetCellList()
    {
        mCellList.size = 0;
        ForeachCell(delegate (Cell cell)
        {
            mCellList.Add(cell);
            return true;
        });
    }

    /// <summary>
    /// Lua callbacks: clip move runs at the end of each WrapContent that gets past its early
    /// returns; cell invisible runs when a bound node is given back.
    /// </summary>
    LuaFunction mClipMoveCallBack;
    public void SetClipMoveCallBack(LuaFunction lf)
    {
        mClipMoveCallBack = lf;
    }

    /// <summary>
    /// Lua function that fills a node; UpdateCell builds its arguments.
    /// </summary>
    LuaFunction onUPdateItem;

    LuaFunction mOnCellInvisible;
    public void SetCellInvisibleCallBack(LuaFunction lf)
    {
        mOnCellInvisible = lf;
    }

    LuaFunction mMoveStopCallBack;
    public void SetMoveStopCallBack(LuaFunction mf_callback)
    {
        mMoveStopCallBack = mf_callback;
    }
    /// <summary>
    /// Runs the Lua move-stop callback if one is set; in non-auto-dock mode Init wires it to
    /// onStoppedMoving.
    /// </summary>
    private void ExcuteMoveStopCallBack()
    {
        if(mMoveStopCallBack != null)
        {
            mMoveStopCallBack.Call();
        }
    }

    /// <summary>
    /// Example: center (-50, 0) and size 100 by 80 give min (-100, -40) and max (0, 40).
    /// </summary>
    void CalCellBoundingBox(Cell cell)
    {
        cell.bounds.min = new Vector3(cell.position.x - cell.width * 0.5f, cell.position.y - cell.height * 0.5f, 0);
        cell.bounds.max = new Vector3(cell.position.x + cell.width * 0.5f, cell.position.y + cell.height * 0.5f, 0);
    }

    /// <summary>
    /// Anchors the first cell so its leading edge meets the panel's leading edge, taking the panel
    /// as centered on its origin: with panel width 400 and cell width 100, x = 50 - 200 = -150 and
    /// the left edge is -200. Vertical lists put the top edge at the panel top.
    /// </summary>
    void EnsureFirstCell()
    {
        if (mFirstCell == null)
        {
            return;
        }

        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            mFirstCell.position.x = mFirstCell.width / 2 - mPanel.width / 2;
            mFirstCell.position.y = 0;
            mFirstCell.index = 0;
        }
        else
        {
            mFirstCell.position.y = mPanel.height / 2 - mFirstCell.height / 2;
            mFirstCell.position.x = 0;
            mFirstCell.index = 0;
        }
        CalCellBoundingBox(mFirstCell);
    }

    /// <summary>
    /// Changes one cell's width, re-anchors it if it is the first, and restacks the later cells.
    /// The WrapContent pass runs with isUpdateCell off, so paged nodes are moved and resized
    /// without a Lua call; their forceUpdate stays set, so a later pass refreshes them. The index
    /// array is not rebuilt because the order does not change.
    /// </summary>
    public void SetCellWidth(int index, int width)
    {
        Cell cell = GetCellByIndex(index);
        if (cell == null)
        {
            return;
        }

        cell.width = width;
        if (System.Object.ReferenceEquals(cell, mFirstCell))
        {
            EnsureFirstCell();
        }
        ReCalCellList();
        ResetAllFlag();
        isUpdateCell = false;
        WrapContent();
        isUpdateCell = true;
    }

    /// <summary>
    /// Same as SetCellWidth along the other axis.
    /// </summary>
    public void SetCellHeight(int index, int height)
    {
        Cell cell = GetCellByIndex(index);
        if (cell == null)
        {
            return;
        }

        cell.height = height;
        if (System.Object.ReferenceEquals(cell, mFirstCell))
        {
            EnsureFirstCell();
        }
        ReCalCellList();
        ResetAllFlag();
        isUpdateCell = false;
        WrapContent();
        isUpdateCell = true;
    }

    /// <summary>
    /// Forces every bound or newly bound node in range to be refilled through Lua.
    /// </summary>
    public void UpdateAll()
    {
        isUpdateCell = true;
        ResetAllFlag();
        WrapContent();
    }

    /// <summary>
    /// Refills one cell if it holds a node in range; otherwise its forceUpdate stays set until it
    /// is bound.
    /// </summary>
    public void UpdateCellIndex(int index)
    {
        Cell cell = GetCellByIndex(index);
        if(cell == null)
        {
            return;
        }
        cell.forceUpdate = true;
        isUpdateCell = true;
        WrapContent();
    }

    Vector2 cellDefaultSize = new Vector2(100, 100);
    /// <summary>
    /// Clones the template into a new pooled node. Setting the parent keeps the world transform, so
    /// the template's local scale and rotation are restored afterwards. UIDragScrollView and a
    /// widget collider let a drag on a cell move the view. The root needs a UIWidget, because
    /// WrapContent writes the size of node.widget.
    /// </summary>
    void InitGameObject()
    {
        GameObject obj = GameObject.Instantiate(templateObj) as GameObject;
        Vector3 scale = obj.transform.localScale;
        Quaternion quaternion = obj.transform.localRotation;
        obj.transform.parent = gameObject.transform;
        obj.transform.localScale = scale;
        obj.transform.localRotation = quaternion;
        obj.AddComponent<UIDragScrollView>();
        obj.SetActive(true);
        obj.name = "FreeCell";

        NGUITools.AddWidgetCollider(obj);

        ChildNode node = new ChildNode();
        node.createIndex = CellCreateCount++;
        node.trans = obj.transform;
        node.obj = obj;
        node.parent = this;
        node.widget = obj.GetComponent<UIWidget>();

        if (Dic.Count > 0)
        {
            for (int i = 0, len = Dic.Count; i < len; i++)
            {
                kvPaire kv = Dic[i];
                // A missing child adds nothing, which shifts later components left in the Lua
                // arguments; a missing component adds null.
                GameObject childObj = ObjectCommon.GetChild(obj, kv.key, true);
                if (childObj != null)
                {
                    Component c = childObj.GetComponent(kv.value);
                    node.table.Add(c);
                }
            }
        }

        UIWidget baseWidget = obj.GetComponent<UIWidget>();
        UIWidget[] widgets = obj.GetComponentsInChildren<UIWidget>(true);

        // Child widgets stop computing their own visibility and follow the root widget's
        // onVisibleChange. widget is declared inside the loop, so each delegate captures its own
        // widget.
        for (int i = 0; i < widgets.Length; i++)
        {
            UIWidget widget = widgets[i];
            if (widget == baseWidget)
            {
                continue;
            }
            widget.ignorCaculateVisible = true;
            baseWidget.onVisibleChange += delegate (bool v)
            {
                widget.SetVisibleByPanel(v);
            };
        }
        // Collects every widget, including the root's, since GetComponentsInChildren includes the
        // object itself.
        GetChildWidget(obj.transform, ref node.widgets);
        // New nodes enter the pool without the invisible callback, since no cell owns them yet.
        giveBackCell(node, null);
    }

    void GetChildWidget(Transform t, ref List<UIWidget> l)
    {
        UIWidget[] widgets = t.GetComponentsInChildren<UIWidget>(true);
        for (int i = 0, len = widgets.Length; i < len; i++)
        {
            l.Add(widgets[i]);
        }
    }

    /// <summary>
    /// Wires the scroll view to this component: clip moves run WrapContent, press and drag-finished
    /// drive docking, drags record moveDirect, and simpleBounds reports the content extent. The
    /// template is parented under the panel and hidden so it never shows as a cell.
    /// </summary>
    void Init()
    {
        mScrollView = GetComponent<UIScrollView>();
        if (mScrollView == null)
        {
            return;
        }

        tempVector3 = Vector3.zero;
        mScrollView.panel.onClipMove = OnMove;
        mPanel = mScrollView.panel;
        mPanel.alwaysOnScreen = true;
        mTrans = mScrollView.transform;

        mScrollView.onPressCallback = Press;
        mScrollView.onDragFinished = OnDragFinished;
        mScrollView.restrictWithinPanel = false;

        templateObj.transform.parent = mPanel.transform;
        templateObj.name = "Template";
        templateObj.SetActive(false);

        // On the CreateScrollView path autoDock is still false here, so the else branch runs: no
        // spring finish handler, the scroll view's stop event reports the stop, and content is
        // restricted to the panel.
        if(autoDock)
        {
            mScrollView.dragEffect = UIScrollView.DragEffect.None;
        }
        else
        {
            springPanel.onFinished = null;
            mScrollView.onStoppedMoving = delegate()
            {
                ExcuteMoveStopCallBack();
            };
            mScrollView.restrictWithinPanel = true;
            mScrollView.momentumAmount = 90;
        }

        // A positive delta means content moving right or up; CallRecycle uses this to pick the
        // side that needs cells.
        mScrollView.onDragCallback += delegate (Vector2 delta)
        {
            if (mScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                moveDirect = delta.x > 0 ? MoveDirect.Right : MoveDirect.Left;
            }
            else
            {
                moveDirect = delta.y > 0 ? MoveDirect.Up : MoveDirect.Down;
            }
        };

        mScrollView.simpleBounds = CalSimpleBounds;
    }

       void OnMove(UIPanel panel)
    {
        WrapContent();
    }

    /// <summary>
    /// In cycle mode, fills the gap a drag opens by moving ring cells around. Starting beside the
    /// leading visible cell on the exposed side, each neighbor is placed flush against it until one
    /// crosses the panel edge. Cells keep their index; only position and bounds change, and the
    /// following flood binds them. It relies on the visible list as sorted by the previous pass.
    /// </summary>
    void CallRecycle()
    {
        if(!isCycle || moveDirect == MoveDirect.None)
        {
            return;
        }

        if(mVisibleCellList.Count == 0)
        {
            return;
        }

		if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
			if (mTotalWidth < mPanel.width)
			{
				return;
			}

            Cell prevCell = null, nextCell = null;
            if (moveDirect == MoveDirect.Right)
            {
                nextCell = mVisibleCellList[0];
                // Example, moving right with panel min.x -200: the leading cell's left edge is
                // -180, so its prev cell of width 100 is centered at -230; its left edge -280
                // passes -200 and the loop stops after one cell.
                if (nextCell.bounds.min.x < panelBounds.min.x)
                {
                    return;
                }

                prevCell = nextCell.prev;
            }
            else
            {
                // Moving left, the trailing visible cell is the right-most; the cells after it are
                // laid to its right until one passes the panel's right edge.
                nextCell = mVisibleCellList[mVisibleCellList.Count - 1];
                if (nextCell.bounds.max.x > panelBounds.max.x)
                {
                    return;
                }

                prevCell = nextCell.next;
            }
   
            while (true)
            {
                if(moveDirect == MoveDirect.Right)
                {
                    prevCell.position.y = 0;
                    prevCell.position.x = prevCell.next.position.x - prevCell.next.width * 0.5f - prevCell.width * 0.5f;
			        CalCellBoundingBox(prevCell);
                    if (prevCell.bounds.min.x < panelBounds.min.x)
                    {
                        break;
                    }

                    prevCell = prevCell.prev;
                }
                else
                {
                    prevCell.position.y = 0;
                    prevCell.position.x = prevCell.prev.position.x + prevCell.prev.width * 0.5f + prevCell.width * 0.5f;
			        CalCellBoundingBox(prevCell);
			        if (prevCell.bounds.max.x > panelBounds.max.x)
			        {
				        break;
			        }

			        prevCell = prevCell.next;
                }
            }
        }
        else
        {
			if (mTotalHeight < mPanel.height)
			{
				return;
			}

            Cell prevCell = null, nextCell = null;
            // Vertical: moving down exposes the top, so cells before the top visible cell stack
            // above it; moving up stacks the following cells below the bottom one.
            if (moveDirect == MoveDirect.Down)
            {
                nextCell = mVisibleCellList[0];
                if (nextCell.bounds.max.y > panelBounds.max.y)
                {
                    return;
                }

                prevCell = nextCell.prev;
            }
            else
            {
                nextCell = mVisibleCellList[mVisibleCellList.Count - 1];
                if (nextCell.bounds.min.y < panelBounds.min.y)
                {
                    return;
                }

                prevCell = nextCell.next;
            }

            while (true)
            {
                if (moveDirect == MoveDirect.Down)
                {
                    prevCell.position.x = 0;
                    prevCell.position.y = prevCell.next.position.y + prevCell.next.height * 0.5f + prevCell.height * 0.5f;
                    CalCellBoundingBox(prevCell);
                    if (prevCell.bounds.max.y > panelBounds.max.y)
                    {
                        break;
                    }
                    prevCell = prevCell.prev;
                }
                else
                {
                    prevCell.position.x = 0;
                    prevCell.position.y = prevCell.prev.position.y - prevCell.prev.height * 0.5f - prevCell.height * 0.5f;
					CalCellBoundingBox(prevCell);
					if (prevCell.bounds.min.y < panelBounds.min.y)
					{
						break;
					}
					prevCell = prevCell.next;
                }
            }
        }
    }
    /// <summary>
    /// Visible area of the panel in the scroll view's local space, refreshed by WrapContent; only
    /// corners 0 (min) and 2 (max) are used.
    /// </summary>
    Bounds panelBounds = new Bounds();
    Vector3[] corners = new Vector3[4];

    /// <summary>
    /// Binds and releases nodes for the current scroll position. The visible rectangle is the clip
    /// region shifted by clipOffset: with baseClipRegion (0, 0, 400, 300) and clipOffset (150, 0),
    /// x spans -50 to 350. Plain lists use the page window; cycle and auto-dock lists use
    /// CallRecycle and the visibility flood.
    /// </summary>
    void WrapContent()
    {
        if (mFirstCell == null)
        {
			return;
        }

        Vector2 co = mPanel.clipOffset;
        float minx = co.x + mPanel.baseClipRegion.x - 0.5f * mPanel.baseClipRegion.z;
        float miny = co.y + mPanel.baseClipRegion.y - 0.5f * mPanel.baseClipRegion.w;

        float maxx = minx + mPanel.baseClipRegion.z;
        float maxy = miny + mPanel.baseClipRegion.w;

        corners[0].x = minx;
        corners[0].y = miny;


        corners[2].x = maxx;
        corners[2].y = maxy;

        panelBounds.min = corners[0];
        panelBounds.max = corners[2];

        if (!isCycle && !autoDock)
        {
            if (mScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                // Transform offset at which page 0 shows; it is 0 when EnsureFirstCell anchors the
                // first cell. Example: panel 400 and transform x -850 give (-850 - 0) / -400 =
                // 2.125, truncated to page 2. Truncation toward zero keeps overscroll of less than
                // one panel on page 0; beyond that, or past mTotalPage, the pass returns without
                // touching nodes or calling the clip-move callback.
                float width_pos = mFirstCell.position.x - mFirstCell.width * 0.5f + mPanel.width * 0.5f;

                int page = (int)((mTrans.localPosition.x - width_pos) / -mPanel.width);
                if (page < 0 || page > mTotalPage)
                {
                    return;
                }

                // Cells within mCachePageNum pages of the current page get or keep a node, and the
                // others hand theirs back. New nodes are always filled through Lua, existing ones
                // only when forceUpdate is set.
                ForeachCell(delegate (Cell cell)
                {
                    if (cell.page < page - mCachePageNum || cell.page > (page + mCachePageNum))
                    {
                        if (isGiveBack && cell.node != null)
                        {
                            giveBackCell(cell.node, cell);
                            cell.node = null;
                        }

                        return true;
                    }
                    else if (cell.page <= page + mCachePageNum && cell.page >= page - mCachePageNum)
                    {
                        if (cell.node != null)
                        {
                            if (cell.forceUpdate)
                            {
                                cell.node.obj.transform.localPosition = cell.position;
                                cell.node.obj.name = cell.index.ToString();
                                cell.node.widget.width = (int)cell.width;
                                cell.node.widget.height = (int)cell.height;
                                // isUpdateCell is cleared after a size change. That lets nodes be
                                // repositioned and resized without a full refill, and the size
                                // setters set the flag again after their pass.
                                if (isUpdateCell)
                                {
                                    UpdateCell(cell.node.obj, cell.index);
                                }
                            }
                        }
                        else
                        {
                            cell.node = GetFreeNode();
                            cell.node.obj.transform.localPosition = cell.position;
                            cell.node.obj.name = cell.index.ToString();
                            cell.node.widget.width = (int)cell.width;
                            cell.node.widget.height = (int)cell.height;
                            UpdateCell(cell.node.obj, cell.index);
                        }
                        return true;
                    }
                    isUpdateCell = true;
                    return false;
                });
            }
            else
            {
                // Vertical: the transform moves up as the list scrolls down, so page = (y - top
                // offset) / panel height.
                float width_pos = mFirstCell.position.y + mFirstCell.height * 0.5f - mPanel.height * 0.5f;

                int page = (int)((mTrans.localPosition.y - width_pos) / mPanel.height);
                if (page < 0 || page > mTotalPage)
                {
                    return;
                }

                ForeachCell(delegate (Cell cell)
                {
                    if (cell.page < page - mCachePageNum || cell.page > page + mCachePageNum)
                    {
                        if (isGiveBack && cell.node != null)
                        {
                            giveBackCell(cell.node, cell);
                            cell.node = null;
                        }

                        return true;
                    }
                    else if (cell.page <= page + mCachePageNum && cell.page >= page - mCachePageNum)
                    {
                        if (cell.node != null)
                        {
                            if (cell.forceUpdate)
                            {
                                cell.node.obj.transform.localPosition = cell.position;
                                cell.node.obj.name = cell.index.ToString();
                                cell.node.widget.width = (int)cell.width;
                                cell.node.widget.height = (int)cell.height;
                                if (isUpdateCell)
                                {
                                    UpdateCell(cell.node.obj, cell.index);
                                }
                            }
                        }
                        else
                        {
                            cell.node = GetFreeNode();
                            cell.node.obj.transform.localPosition = cell.position;
                            cell.node.obj.name = cell.index.ToString();
                            cell.node.widget.width = (int)cell.width;
                            cell.node.widget.height = (int)cell.height;
                            UpdateCell(cell.node.obj, cell.index);
                        }
                        return true;
                    }
                    isUpdateCell = true;
                    return false;
                });
            }
        }
        else
        {
            // 用于避免多次计算
            ForeachCell(delegate (Cell cell)
			{
                cell.check = false;
				return true;
			});

            // Recycling runs before the flood, so moved cells are tested at their new positions.
            CallRecycle();

            // With nothing visible yet, the flood starts from both list ends; otherwise it starts
            // from the first and last visible cells, where cells enter or leave. startCheckCell
            // stops non-forced steps that wrap around the ring to the start.
            if(mVisibleCellList.Count == 0)
            {
                startCheckCell = mFirstCell;
                CheckCellVisible(mFirstCell, true);
                CheckCellVisible(mLastCell, true);
            }
            else
            {
                startCheckCell = mVisibleCellList[0];
                CheckCellVisible(startCheckCell, true);
                // The first check may have removed that cell from the list, so the count is read
                // again.
                if (mVisibleCellList.Count > 0)
                {
                    CheckCellVisible(mVisibleCellList[mVisibleCellList.Count - 1], true);
                }
            }

            // Sorting puts the leading cell first, left to right or top to bottom, as CallRecycle,
            // DockPanel, ScrollNext and GetFirstCellIndex expect.
            if (mScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                mVisibleCellList.Sort(CompareCellH);
            }
            else
            {
                mVisibleCellList.Sort(CompareCellV);
            }
        }
        if (mClipMoveCallBack != null)
        {
            mClipMoveCallBack.Call();
        }
    }

    /// <summary>
    /// Tests overlap along the scroll axis only. Shared edges do not count: left spanning 0 to 100
    /// and right spanning 100 to 200 match none of the four cases.
    /// </summary>
    bool BoundsIntersects(Bounds left, Bounds right)
    {
        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            float leftMinx = left.min.x;
            float leftMaxx = left.max.x;

            float rightMinx = right.min.x;
            float rightMaxx = right.max.x;

            if (leftMinx <= rightMinx && leftMaxx > rightMinx)
            {
                return true;
            }
            if (leftMaxx >= rightMaxx && leftMinx < rightMaxx)
            {
                return true;
            }
            if (leftMinx >= rightMinx && leftMaxx <= rightMaxx)
            {
                return true;
            }

            if (leftMinx <= rightMinx && leftMaxx >= rightMaxx)
            {
                return true;
            }

            return false;
        }
        else
        {
            float leftMinx = left.min.y;
            float leftMaxx = left.max.y;

            float rightMinx = right.min.y;
            float rightMaxx = right.max.y;

            if (leftMinx <= rightMinx && leftMaxx > rightMinx)
            {
                return true;
            }
            if (leftMaxx >= rightMaxx && leftMinx < rightMaxx)
            {
                return true;
            }
            if (leftMinx >= rightMinx && leftMaxx <= rightMaxx)
            {
                return true;
            }

            if (leftMinx <= rightMinx && leftMaxx >= rightMaxx)
            {
                return true;
            }

            return false;
        }
    }

    Cell startCheckCell = null;
    /// <summary>
    /// Recursive flood over neighbors. A visible cell joins the visible list, is bound or
    /// refreshed, and both neighbors are checked. An invisible cell gives up its node; while
    /// visible cells remain, the flood goes only into neighbors already in the list, so an edge
    /// cell leaving view leads inward to the still-visible cell beside it. With no visible cells it
    /// keeps searching both ways. Refreshes here ignore isUpdateCell, and recursion depth grows
    /// with the cells walked.
    /// </summary>
    void CheckCellVisible(Cell cell, bool force = false)
    {
        if(cell == null || cell.check)
        {
            return;
        }

        if(!force && System.Object.ReferenceEquals(cell, startCheckCell))
        {
            return;
        }

        cell.check = true;

        bool visible = BoundsIntersects(cell.bounds, panelBounds);
        if (visible)
        {
            if (!mVisibleCellList.Contains(cell))
            {
                mVisibleCellList.Add(cell);
            }

            if (cell.node != null)
            {
                if (cell.forceUpdate)
                {
                    cell.node.obj.transform.localPosition = cell.position;
                    cell.node.obj.name = cell.index.ToString();
                    cell.node.widget.width = (int)cell.width;
                    cell.node.widget.height = (int)cell.height;
                    UpdateCell(cell.node.obj, cell.index);
                }
            }
            else
            {
                cell.node = GetFreeNode();
                cell.node.obj.transform.localPosition = cell.position;
                cell.node.obj.name = cell.index.ToString();
                cell.node.widget.width = (int)cell.width;
                cell.node.widget.height = (int)cell.height;
                UpdateCell(cell.node.obj, cell.index);
            }
        }
        else
        {
            if (mVisibleCellList.Contains(cell))
            {
                mVisibleCellList.Remove(cell);
            }

            if (isGiveBack && cell.node != null)
            {
                giveBackCell(cell.node, cell);
                cell.node = null;
            }

            if (mVisibleCellList.Count > 0)
            {
                if (mVisibleCellList.Contains(cell.next))
                {
                    CheckCellVisible(cell.next);
                }
                if (mVisibleCellList.Contains(cell.prev))
                {
                    CheckCellVisible(cell.prev);
                }
                return;
            }
        }

        CheckCellVisible(cell.next);
        CheckCellVisible(cell.prev);
    }

    /// <summary>
    /// Stops any running spring, so a press halts docking motion where it is.
    /// </summary>
    void DisableSpring()
    {
       springPanel.enabled = false;
    }

    /// <summary>
    /// Ascending x: left-most first.
    /// </summary>
    int CompareCellH(Cell l,Cell r)
    {
        return l.position.x.CompareTo(r.position.x);
    }

    /// <summary>
    /// Descending y: top-most first.
    /// </summary>
    int CompareCellV(Cell l, Cell r)
    {
        return l.position.y.CompareTo(r.position.y) * -1;
    }

    Vector3 tempVector3 = Vector3.zero;
    /// <summary>
    /// Springs the list so the cell's leading edge meets the panel's leading edge, capped so the
    /// last cell's trailing edge does not pass the panel's. Example with panel 400 and ten 100-wide
    /// cells from x -150: index 8 has left edge 600, so width_pos is 800; the cap is 800 - 200 =
    /// 600, so the target is x -600, which shows 400 to 800. Content shorter than the panel is left
    /// alone.
    /// </summary>
    void DockPanelIndex(int index, float strength = 13 )
    {
        Cell cell = GetCellByIndex(index);
        if (cell == null)
        {
            return;
        }

		if (mScrollView.movement == UIScrollView.Movement.Horizontal && mTotalWidth < mPanel.width 
            || mScrollView.movement == UIScrollView.Movement.Vertical && mTotalHeight < mPanel.height)
        {
			return;
        }

        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            float width_pos = cell.position.x - cell.width * 0.5f + mPanel.width * 0.5f;
            float max_width_pos = mLastCell.position.x + mLastCell.width * 0.5f - mPanel.width * 0.5f;
            if (width_pos > max_width_pos)
            {
                width_pos = max_width_pos;
            }
            tempVector3.Set(-width_pos, 0, 0);
            SpringScrollView(tempVector3, strength);
        }
        else
        {
            // Vertical mirror: the target y is how far the cell's top edge lies below the panel
            // top, capped at the last cell's bottom edge; with the same sizes, index 8 gives 800,
            // capped to 600.
            float height_pos = -1 * (cell.position.y + cell.height * 0.5f - mPanel.height * 0.5f);
            float max_height_pos = -1 * (mLastCell.position.y - mLastCell.height * 0.5f + mPanel.height * 0.5f);
            if (height_pos > max_height_pos)
            {
                height_pos = max_height_pos;
            }

            tempVector3.Set(0, height_pos, 0);
            SpringScrollView(tempVector3, strength);
        }
    }

    /// <summary>
    /// Starts the SpringPanel toward pos. Each call replaces onFinished, so when this spring ends
    /// the optional onfinished runs, then the Lua move-stop callback.
    /// </summary>
    void SpringScrollView(Vector3 pos,float strength = 13, SpringPanel.OnFinished onfinished = null)
    {
        springPanel.target = pos;
        springPanel.strength = strength;
        springPanel.enabled = true;
        springPanel.onFinished = delegate ()
        {
            if (onfinished != null)
            {
                onfinished();
            }

            if (mMoveStopCallBack != null)
            {
                mMoveStopCallBack.Call();
            }
        };
    }

    /// <summary>
    /// Index of the first cell in view. Paged lists scan from the first cell against the panel
    /// bounds of the last WrapContent. Flood lists use the sorted visible list and skip the leading
    /// cell when its center lies beyond the panel's leading edge, that is, more than half hidden;
    /// -1 when nothing qualifies.
    /// </summary>
    public int GetFirstCellIndex()
    {
        if (!isCycle && !autoDock)
        {
            Cell cell = mFirstCell;
            while (cell != null)
            {
                if (BoundsIntersects(cell.bounds, panelBounds))
                {
                    return cell.index;
                }
                cell = cell.next;
            }
            
            return -1;
        }

        if (mVisibleCellList.Count == 0)
        {
            return -1;
        }

        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            if (mVisibleCellList[0].position.x < corners[0].x)
            {
                if (mVisibleCellList.Count == 1)
                {
                    return -1;
                }
                return mVisibleCellList[1].index;
            }
            else
            {
                return mVisibleCellList[0].index;
            }
        }
        else
        {
            if (mVisibleCellList[0].position.y > corners[2].y)
            {
                if (mVisibleCellList.Count == 1)
                {
                    return -1;
                }
                return mVisibleCellList[1].index;
            }
            else
            {
                return mVisibleCellList[0].index;
            }
        }
    }

    /// <summary>
    /// Springs so the cell's leading edge meets the panel's leading edge, with no cap.
    /// </summary>
    void DockWithCell(Cell cell, float strength)
    {
        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            tempVector3.y = 0;
            tempVector3.z = 0;
            tempVector3.x = -1 * (cell.position.x - cell.width * 0.5f + mPanel.width * 0.5f);
        }
        else
        {
            tempVector3.x = 0;
            tempVector3.z = 0;
            tempVector3.y = -1 * (cell.position.y + cell.height * 0.5f - mPanel.height * 0.5f);
        }

        SpringScrollView(tempVector3, strength);
    }

    /// <summary>
    /// Snaps to a cell after release. Content shorter than the panel goes to the start. With
    /// nothing visible, the first cell's center past the panel's leading edge sends it to the
    /// start, and the last cell's center short of the trailing edge sends it to the end. Otherwise
    /// the leading visible cell is used, or the next one when it is more than half hidden. In plain
    /// lists, content from that cell on that is shorter than the panel sends the list to the end
    /// instead.
    /// </summary>
    void DockPanel(float strength = 13)
    {
        if (mCellCount == 0 || mFirstCell == null)
        {
            return;
        }

        Vector3 newPos = Vector3.zero;
        Cell cell = mFirstCell;
        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
			if (mTotalWidth < mPanel.width)
			{
				MoveToMin();
			}
			else
			{
				if(mVisibleCellList.Count == 0)
				{
					if(mFirstCell.position.x > panelBounds.min.x)
					{
						MoveToMin();
					}
					else if(mLastCell.position.x < panelBounds.max.x)
					{
						MoveToMax();
					}
					return;
				}

				cell = mVisibleCellList[0];
				// Example: panel min.x -200 and a leading cell centered at -210, more than half
				// hidden, so the next cell is used.
				if(cell.position.x < panelBounds.min.x && cell.next != null)
				{
					cell = cell.next;
				}

				if (!isCycle && mLastCell.position.x + mLastCell.width * 0.5f - (cell.position.x - cell.width * 0.5f) < mPanel.width)
				{
					MoveToMax();
					return;
				}
				DockWithCell(cell, strength);
			}

        }
        else
        {
			if (mTotalHeight < mPanel.height)
			{
				MoveToMin();
			}
			else
			{
				if (mVisibleCellList.Count == 0)
				{
					if (mFirstCell.position.y < panelBounds.max.y)
					{
						MoveToMin();
					}
					else if (mLastCell.position.y > panelBounds.min.y)
					{
						MoveToMax();
					}
					return;
				}

				cell = mVisibleCellList[0];
				if (cell.position.y > panelBounds.max.y && cell.next != null)
				{
					cell = cell.next;
				}

				if (!isCycle && cell.position.y + cell.height * 0.5f - (mLastCell.position.y - mLastCell.height * 0.5f) < mPanel.height)
				{
					MoveToMax();
					return;
				}
				DockWithCell(cell, strength);
			}
        }
    }

    bool mPressed;
    /// <summary>
    /// A press halts the spring; with autoDock, release docks to the nearest cell.
    /// </summary>
    void Press(bool pressed)
    {
        mPressed = pressed;
        if (pressed)
        {
            DisableSpring();
        }

        if (!pressed && autoDock)
        {
            DockPanel();
        }
    }

    /// <summary>
    /// Short content is freed from panel restriction and sprung back to the start; longer content
    /// is restricted only when not auto-docking.
    /// </summary>
    void OnDragFinished()
    {
        if (mScrollView.movement == UIScrollView.Movement.Horizontal && mTotalWidth < mPanel.width
            || mScrollView.movement == UIScrollView.Movement.Vertical && mTotalHeight < mPanel.height)
        {
            mScrollView.restrictWithinPanel = false;
            MoveToMin();
        }
        else
        {
            mScrollView.restrictWithinPanel = !autoDock;
        }
    }

    /// <summary>
    /// Steps one cell forward in the flood modes; it needs two cells, content longer than the panel
    /// and more than one visible cell. When the leading cell is more than half hidden the next cell
    /// counts as first, so the target is two ahead; DockPanelIndex caps the target near the end.
    /// </summary>
    public void ScrollNext()
    {
        if(mCellCount < 2)
        {
            return;
        }

		if (mScrollView.movement == UIScrollView.Movement.Horizontal && mTotalWidth <= mPanel.width
			|| mScrollView.movement == UIScrollView.Movement.Vertical && mTotalHeight <= mPanel.height)
		{
			return;
		}

		if (mVisibleCellList.Count > 1)
        {
            if (mScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                // The step only happens when the visible cells, edge to edge, span at least one
                // panel length.
                if (mVisibleCellList[mVisibleCellList.Count - 1].position.x + mVisibleCellList[mVisibleCellList.Count - 1].width * 0.5f
                    - (mVisibleCellList[0].position.x - mVisibleCellList[0].width * 0.5f) < mPanel.width)
                {
                    return;
                }
            }
            else
            {
                if (mVisibleCellList[0].position.y + mVisibleCellList[0].height * 0.5f
                    - (mVisibleCellList[mVisibleCellList.Count - 1].position.y - mVisibleCellList[mVisibleCellList.Count - 1].height * 0.5f) < mPanel.height)
                {
                    return;
                }
            }

            Cell cell = mVisibleCellList[0];
            if ((mScrollView.movement == UIScrollView.Movement.Horizontal && cell.position.x < corners[0].x)
                || (mScrollView.movement == UIScrollView.Movement.Vertical && cell.position.y > corners[2].y))
            {
                if (cell.index < mCellCount - 2)
                {
                    DockPanelIndex(cell.index + 2);
                }
            }
            else
            {
                if (cell.index < mCellCount - 1)
                {
                    DockPanelIndex(cell.index + 1);
                }
            }
        }
    }

    /// <summary>
    /// Springs to the cell at index; without sliding, strength 10000 makes the spring land almost
    /// at once.
    /// </summary>
    public void MoveTo(int index, bool isSlip)
    {
        if (mCellCount == 0)
        {
            return;
        }
        DockPanelIndex(index, !isSlip ? 10000 : speed);
    }

    /// <summary>
    /// Springs so the first cell's leading edge meets the panel's; with EnsureFirstCell's anchor
    /// this target is 0. force uses strength 10000 instead of speed.
    /// </summary>
    public void MoveToMin(bool force)
    {
        if (mFirstCell == null)
        {
            return;
        }

        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            tempVector3.y = 0;
            tempVector3.z = 0;
            // 基于Panel.position而不是摄像机
            tempVector3.x = -1 * (mFirstCell.position.x - mFirstCell.width * 0.5f + mPanel.width * 0.5f);
            SpringScrollView(tempVector3, force ? 10000 : speed);
        }
        else
        {
            tempVector3.x = 0;
            tempVector3.z = 0;
            // 同上
            tempVector3.y = -1 * (mFirstCell.position.y + mFirstCell.height * 0.5f - mPanel.height * 0.5f);
            SpringScrollView(tempVector3, force ? 10000 : speed);
        }
    }

    /// <summary>
    /// Springs so the last cell's trailing edge meets the panel's trailing edge: with ten 100-wide
    /// cells from x -150 and panel 400 the last right edge is 800, so the target is x -600. Short
    /// content goes to the start.
    /// </summary>
    public void MoveToMax(bool force)
    {
        if (mLastCell == null)
        {
            return;
        }

        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
			if (mTotalWidth < mPanel.width)
			{
				MoveToMin();
				return;
			}

            tempVector3.y = 0;
            tempVector3.z = 0;
            // 基于Panel.position而不是摄像机
            tempVector3.x = -1 * (mLastCell.position.x + mLastCell.width * 0.5f - mPanel.width * 0.5f);
            SpringScrollView(tempVector3, force ? 10000 : speed);
        }
        else
        {
			if (mTotalHeight < mPanel.height)
			{
				MoveToMin();
				return;
			}

            tempVector3.x = 0;
            tempVector3.z = 0;
            // 同上
            tempVector3.y = -1 * (mLastCell.position.y - mLastCell.height * 0.5f + mPanel.height * 0.5f);
            SpringScrollView(tempVector3, force ? 10000 : speed);
        }
    }

    /// <summary>
    /// Parameterless overloads for calls from C#; the attribute keeps them out of the Lua binding,
    /// so Lua sees the bool versions.
    /// </summary>
    [LuaInterface.DoNotToLua]
    public void MoveToMax()
    {
        MoveToMax(false);
    }

    [LuaInterface.DoNotToLua]
    public void MoveToMin()
    {
        MoveToMin(false);
    }

    /// <summary>
    /// Releases the Lua function references held for update, clip move and move stop.
    /// </summary>
    void OnDestroy()
    {
        if (onUPdateItem != null)
        {
            onUPdateItem.Dispose();
            onUPdateItem = null;
        }

        if (mClipMoveCallBack != null)
        {
            mClipMoveCallBack.Dispose();
            mClipMoveCallBack = null;
        }

        if (mMoveStopCallBack != null)
        {
            mMoveStopCallBack.Dispose();
            mMoveStopCallBack = null;
        }
    }

    /// <summary>
    /// Steps one cell back: a leading cell more than half hidden is docked fully into view,
    /// otherwise the cell before it is docked.
    /// </summary>
    public void ScrollPrevious()
    {
        if (mCellCount < 2)
        {
            return;
        }

        if (mScrollView.movement == UIScrollView.Movement.Horizontal && mTotalWidth <= mPanel.width
           || mScrollView.movement == UIScrollView.Movement.Vertical && mTotalHeight <= mPanel.height)
        {
            return;
        }

        if (mVisibleCellList.Count > 0)
        {
            Cell cell = mVisibleCellList[0];
            if ((mScrollView.movement == UIScrollView.Movement.Horizontal && cell.position.x < corners[0].x)
                || (mScrollView.movement == UIScrollView.Movement.Vertical && cell.position.y > corners[2].y))
            {

                DockPanelIndex(cell.index);
            }
            else
            {
                if (cell.index > 0)
                {
                    DockPanelIndex(cell.index - 1);
                }
            }
        }
    }

    /// <summary>
    /// Shifts the panel transform and the spring's offset along the scroll axis, then recomputes
    /// layout, refreshes every cell and docks.
    /// </summary>
    public void SetOffset(float offset)
    {
        this.offset = offset;
        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            mPanel.transform.localPosition = new Vector3(offset, 0);
            springPanel.offset = new Vector3(offset, 0);
        }
        else
        {
            mPanel.transform.localPosition = new Vector3(0, offset);
            springPanel.offset = new Vector3(0, offset);
        }
        ReCalCellList();
        ResetAllFlag();
        WrapContent();
        DockPanel();
    }

    List<object> tmp = new List<object>();
    /// <summary>
    /// Calls the Lua update function with item, then createIndex when useCreateIndex is set, then
    /// index, then the table components. Example: two Dic entries with useCreateIndex give (obj,
    /// createIndex, index, comp1, comp2). The cell comes from the index array, so that array must
    /// match the list. tmp is reused, but ToArray makes a new array on each call. forceUpdate is
    /// cleared only when Lua is called.
    /// </summary>
    void UpdateCell(GameObject item, int index)
    {
        if (onUPdateItem != null && mCellCount > index)
        {
            Cell cell = GetCellByIndex(index);
            tmp.Clear();
            tmp.Add(item.gameObject);
            if (useCreateIndex)
            {
                tmp.Add(cell.node.createIndex);
            }
            tmp.Add(index);
            tmp.AddRange(cell.node.table.ToArray());
            onUPdateItem.Call(tmp.ToArray());
            cell.forceUpdate = false;
        }
    }

    /// <summary>
    /// Same argument layout using the cell's index, for a node being given back; cell.node must
    /// still be set.
    /// </summary>
    void OnCellInvisible(GameObject item, Cell cell)
    {
        if (mOnCellInvisible != null)
        {
            tmp.Clear();
            tmp.Add(item.gameObject);
            if (useCreateIndex)
            {
                tmp.Add(cell.node.createIndex);
            }
            tmp.Add(cell.index);
            tmp.AddRange(cell.node.table.ToArray());
            mOnCellInvisible.Call(tmp.ToArray());
            cell.forceUpdate = false;
        }
    }

    /// <summary>
    /// Only the paged branch reads this; larger values keep more off-screen cells bound.
    /// </summary>
    public void SetCachePageNum(int cachePageNum)
    {
        this.mCachePageNum = cachePageNum;
    }

    static Vector2 tempVector2 = Vector2.zero;
    /// <summary>
    /// Gives the scroll view's simpleBounds the content extent: horizontal lists span the first
    /// cell's bottom-left corner to the last cell's top-right; vertical lists take their bottom
    /// from the last cell and their top from the first.
    /// </summary>
    void CalSimpleBounds(ref Vector3 bmin, ref Vector3 bmax)
    {
        if (mFirstCell == null)
        {
            return;
        }

        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            bmin.x = mFirstCell.position.x - mFirstCell.width / 2;
            bmin.y = mFirstCell.position.y - mFirstCell.height / 2;

            bmax.x = mLastCell.position.x + mLastCell.width / 2;
            bmax.y = mLastCell.position.y + mLastCell.height / 2;
        }
        else
        {
            bmin.x = mLastCell.position.x - mLastCell.width / 2;
            bmin.y = mLastCell.position.y - mLastCell.height / 2;

            bmax.x = mFirstCell.position.x - mFirstCell.width / 2;
            bmax.y = mFirstCell.position.y + mFirstCell.height / 2;
        }
    }
}
