/*
 * Shows a scrolling list of many data entries while keeping item objects only for the visible
 * lines plus cacheLine extra lines, recycling them as the content scrolls. Init sizes the content
 * from the data count and per-line cell sizes and subscribes onValueChanged to the ScrollRect.
 * Each scroll turns the content's anchored position into a fractional line index;
 * SetUpdateRectItem then retires items outside the resulting index range to a queue, creates or
 * reuses items for missing indices and repositions all of them. Item content is filled through Lua
 * callbacks fired by each item's Index setter. MoveTo tweens or snaps the content and blocks
 * further moves until MoveEnd runs. Init must run before any other method, since it creates the
 * item collections.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UILib;
using DG.Tweening.Plugins.Core.PathCore;
using UnityEngine.Events;
using LuaInterface;

namespace UI
{

    /// <summary>
    /// 虚拟列表
    /// 功能：	虚拟滚动、换行显示
    /// 好处：  当列表item很多时，只创建可视区域内（加缓存行）数量的item并循环复用，避免大量Instantiate引起卡顿。
    /// </summary>
    [DisallowMultipleComponent]
    public class UIVirtualList : MonoBehaviour
    {
        #region  回调事件
        /// <summary>
        /// 初始化Item回调(使用需赋值给onInitializeItem:LuaFunction(请注意释放）)
        /// </summary>
        public LuaFunction onInitializeItem = null;
        /// <summary>
        /// Item回收回调(使用需赋值给onDisposeItem:LuaFunction(请注意释放）)
        /// </summary>
        public LuaFunction onDisposeItem = null;
        /// <summary>
        /// Item点击回调(在onInitializeItem设置了click事件的情况下需要)(使用需赋值给onClickItem:LuaFunction(请注意释放）)
        /// </summary>
        public LuaFunction onClickItem = null;
        /// <summary>
        /// 获取格子Size
        /// </summary>
        public LuaFunction onGetCellSize = null;
        /// <summary>
        /// 滑动回调
        /// </summary>
        public LuaFunction onMoveCallback = null;
        /// <summary>
        /// 滑动结束回调
        /// </summary>
        public LuaFunction onMoveEndCallback = null;
        /// <summary>
        /// 回调
        /// </summary>
        public LuaFunction onResetCellCallback = null;
        #endregion

        /// <summary>
        /// 自动停靠的条件  (没有Drag 且 Vel 小于 autoDockVel = 100)
        /// </summary>
        const int autoDockVel = 100;
        /// <summary>
        /// 是否自动停靠
        /// </summary>
        public bool autoDock = false;
        /// <summary>
        /// 自动停靠切换速度 sec
        /// </summary>
        public float autoDockDuration = 0.05f;

        /// <summary>
        /// 是否更新(单选Listener)
        /// </summary>
        public bool isUpdate = true;
        /// <summary>
        /// 每行/列最大数量
        /// </summary>
        [Range(1, 50)]
        public int maxPerLine = 1;
        /// <summary>
        /// 是否向上排列(true :从下往上排列,false:从上往下排列)
        /// </summary>
        public bool isVerticalUp = false;
        /// <summary>
        /// 列偏移系数
        /// </summary>
        public float lineOffset = 0;
        /// <summary>
        /// 列间隔(+间隔，-重叠)
        /// </summary>
        public float lineInterval = 0;
        /// <summary>
        /// 列间隔系数
        /// </summary>
        public float lineIntervalFactor = 0;
        /// <summary>
        /// 显示行数量
        /// </summary>
        public int displayLine = -1;
        /// <summary>
        /// 排布方式
        /// </summary>
        public enum Arrangement
        {
            Horizontal,
            Vertical,
        }
        /// <summary>
        /// Horizontal treats each column as a line, with maxPerLine items stacked downward in it
        /// and lines advancing to the right; Vertical treats each row as a line, with maxPerLine
        /// items across and lines advancing downward, or upward when isVerticalUp is set.
        /// </summary>
        public Arrangement arrangement = Arrangement.Horizontal;

        /// <summary>
        /// 格子宽
        /// </summary>
        public float cellWidth = 200;
        /// <summary>
        /// 格子高
        /// </summary>
        public float cellHeight = 200;
        /// <summary>
        /// 格子与格子宽间距
        /// </summary>
        [Range(0, 50f)]
        public float cellWidthSpace = 0f;
        /// <summary>
        /// 格子与格子高间距
        /// </summary>
        [Range(-100f, 100f)]
        public float cellHeightSpace = 0f;
        /// <summary>
        /// 缓存行数
        /// </summary>
        [Range(0, 30)]
        public int cacheLine = 1;
        /// <summary>
        /// 滑动条
        /// </summary>
        public UILib.ScrollRect scrollRect;
        /// <summary>
        /// 可视区域
        /// </summary>
        private RectTransform viewpoint;
        /// <summary>
        /// 内容
        /// </summary>
        public RectTransform content;
        /// <summary>
        /// 预制
        /// </summary>
        public GameObject goItemPrefab;

        /// <summary>
        /// 数据数量
        /// </summary>
        private int dataCount;
        /// <summary>
        /// 当前申请Item容器
        /// </summary>
        private List<UIVirtualLisItem> listItem;
        /// <summary>
        /// 隐藏列表(intem暂未是设置)
        /// </summary>
        private Queue<UIVirtualLisItem> unUseItem;
        /// <summary>
        /// 当前滚动到的行/列序号
        /// </summary>
        private float curScrollPerLineIndex = -1;

        /// <summary>
        /// The last clicked item, written by items in OnPointerClick and handed to onClickItem as
        /// the previous selection; Init and Clean do not reset these two fields.
        /// </summary>
        public GameObject pre_click_go;
        public int pre_click_index;
        //清除所有物体
        public void RemoveAllChild(Transform parent)
        {
            // Destroy takes effect at the end of the frame, so the children are still there while
            // this loop enumerates them and none are skipped.
            foreach (Transform item in parent)
            {
                Destroy(item.gameObject);
            }
        }
        /// <summary>
        /// Empties the list: with dataCount at zero the content size is recomputed, the content
        /// returns to the origin, every child object is destroyed, the scroll listener is removed
        /// and both item collections are cleared. It dereferences listItem and unUseItem, so it
        /// needs Init to have created them.
        /// </summary>
        public void Clean()
        {
            dataCount = 0;
            SetUpdateContentSize();
            content.localPosition = Vector3.zero;
            RemoveAllChild(content.transform);
            scrollRect.onValueChanged.RemoveListener(onValueChanged);
            unUseItem.Clear();
            listItem.Clear();
        }
        /// <summary>
        /// 加载数据 dataCount(数据总数量)
        /// </summary>
        public void Init(int dataCount)
        {
            // The collections are replaced before the reference check, so they exist even when
            // Init stops on missing references.
            viewpoint = this.gameObject.GetComponent<RectTransform>();
            listItem = new List<UIVirtualLisItem>();
            unUseItem = new Queue<UIVirtualLisItem>();
            if (scrollRect == null || content == null || goItemPrefab == null)
            {
                Debug.LogError("异常:请检测<" + this.gameObject.name + ">对象上UIWarpContent对应ScrollRect、Content、GoItemPrefab 是否存在值...." + scrollRect + " _" + content + "_" + goItemPrefab);
                return;
            }
            // Only the scroll axis that matches the arrangement stays enabled.
            scrollRect.horizontal = arrangement == Arrangement.Horizontal;
            scrollRect.vertical = arrangement == Arrangement.Vertical;
            // A negative count stops after the axis setup, before Clean and before the listener is
            // added.
            if (dataCount < 0)
            {
                //有具体数据 小于 0 非法 ****
                return;
            }
            // Clean sets dataCount to zero, so SetDataCount below resizes the content for any
            // positive count; for a count of zero it returns early, and the size Clean already
            // computed stands.
            Clean();

            SetDataCount(dataCount);
            // With isUpdate false the items are laid out once for the starting position and never
            // refreshed by scrolling.
            if (isUpdate)
            {
                // 滚动容器中心位置改变时触发回调处理
                scrollRect.onValueChanged.AddListener(onValueChanged);
            }
            float tmpScrollPerLineIndex = GetCurScrollPerLineIndex();
            SetUpdateRectItem(tmpScrollPerLineIndex);

            // InitMoveData needs the final content size, so it runs after the items are laid out;
            // for upward vertical lists it also moves the content to its far end and refreshes the
            // items.
            InitMoveData();
            // isMoveMode is set only by InitMove, so the start-edge report here needs InitMove
            // called before Init, and onMoveToMinPos must then be assigned.
            if (isMoveMode)
            {
                onMoveToMinPos(true);
            }
        }

        /// <summary> 菊缓冲刷新
        /// Ps first must be Init
        /// </summary>
        /// <param name="dataCount"></param>
        public void ResetCellNum(int dataCount)
        {
            // Rebuilds the items at the current scroll position without moving the content or
            // touching the listener. All item objects are destroyed, pooled ones included, without
            // onDisposeItem being called for them; onResetCellCallback runs just before that.
            if (dataCount < 0)
            {
                //有具体数据 小于 0 非法 ****
                return;
            }
            if (onResetCellCallback != null) onResetCellCallback.Call();
            RemoveAllChild(content.transform);
            listItem.Clear();
            unUseItem.Clear();
            SetDataCount(dataCount);
            float tmpScrollPerLineIndex = GetCurScrollPerLineIndex();
            SetUpdateRectItem(tmpScrollPerLineIndex);
        }

        /// <summary> 菊缓冲刷新重新计算
        /// </summary>
        public void ReCalVirtualListSize()
        {
            // For cell sizes that changed while the data count did not: the content is resized and
            // the shown items are moved, but no items are created or retired.
            SetUpdateContentSize();
            UpdateItemPosition();
        }
        /// <summary>
        /// 设置内容数量
        /// </summary>
        private void SetDataCount(int count)
        {
            // An equal count leaves the content size as it is, so a change of cell sizes alone
            // needs ReCalVirtualListSize.
            if (dataCount == count)
            {
                return;
            }
            dataCount = count;
            SetUpdateContentSize();
        }
        #region 刷新 UGUI 滚动条 (Listener)

        /// <summary>
        /// 改变
        /// </summary>
        /// <param name="vt2"></param>
        public void onValueChanged(Vector2 vt2)
        {
            // Every scroll event recomputes the range of data indices in view, creating, recycling
            // and repositioning items as needed.
            float tmpScrollPerLineIndex = GetCurScrollPerLineIndex();
            SetUpdateRectItem(tmpScrollPerLineIndex);
            if (onMoveCallback != null)
            {
                // The Lua callback gets the content's anchored x and y as two numbers.
                onMoveCallback.Call(content.anchoredPosition.x, content.anchoredPosition.y);
            }
            if (autoDock)
            {
                if (!scrollRect.IsDraging)
                {
                    if (Mathf.Abs(scrollRect.velocity.x) < autoDockVel)
                    {
                        if (Mathf.Abs(scrollRect.velocity.y) < autoDockVel)
                        {
                            // A content at rest, with velocity exactly zero, does not start a
                            // dock.
                            if (scrollRect.velocity != Vector2.zero)
                            {
                                float scrollPerLineIndex = GetCurScrollPerLineIndex();
                                scrollPerLineIndex += 0.5f;
                                Vector3 tmpV3 = GetLocalPositionByIndex(Mathf.FloorToInt(scrollPerLineIndex) * maxPerLine);
                                MoveTo(-tmpV3.x, -tmpV3.y, false, autoDockDuration);
                            }
                        }
                    }
                }
            }

            // Reports through the edge delegates whether the content now sits at either end.
            if (isMoveMode)
            {
                OnUpdateCheck();
            }
        }
        #endregion

        /// <summary>
        /// 根据序列号刷新Item的数据
        /// </summary>
        public void UpdateCellIndex(int index)
        {

            // Reassigning an item's own index runs its setter again, so onInitializeItem redraws
            // the item showing that data index; if none shows it, nothing happens.
            for (int i = 0; i < listItem.Count; i++)
            {
                UIVirtualLisItem itemSelecter = listItem[i];
                if (index == itemSelecter.Index)
                {
                    itemSelecter.Index = itemSelecter.Index; //Update Event
                }
            }
        }

        /// <summary>
        /// Adds up the sizes of the lines before the target and moves the content there, clamped by
        /// MoveTo. Horizontal example with maxPerLine 2, index 5, width 200 and no spacing: column
        /// 2, width 400, content x becomes -400. Vertical top-down uses the heights of the lines
        /// above; upward lists add the heights of the lines after the target's line, from the last
        /// line back. force snaps at once, otherwise a 0.35 s tween runs.
        /// </summary>
        public void TargetJump(int index, bool force = false)
        {
            int tmpIndex = index;
            Vector2 curContentPos = new Vector2(content.anchoredPosition.x, content.anchoredPosition.y);
            switch (arrangement)
            {
                case Arrangement.Horizontal:
                    {
                        int col = tmpIndex / maxPerLine;
                        float width = 0;
                        for (int i = 0; i < col; i++)
                        {
                            Vector2 cs = GetCellSize(i * maxPerLine);
                            width += cs.x + cellWidthSpace;
                        }
                        curContentPos = new Vector2(-width, content.anchoredPosition.y);
                        break;
                    }
                case Arrangement.Vertical:
                    {
                        float height = 0;
                        int line = tmpIndex / maxPerLine;
                        if (isVerticalUp)
                        {
                            for (int i = Mathf.CeilToInt((float)dataCount / (float)maxPerLine) - 1; i > line; i--)
                            {
                                Vector2 cs = GetCellSize(i * maxPerLine);
                                height += cs.y + cellHeightSpace;
                            }
                        }
                        else
                        {

                            for (int i = 0; i < line; i++)
                            {
                                Vector2 cs = GetCellSize(i * maxPerLine);
                                height += cs.y + cellHeightSpace;
                            }
                        }
                        curContentPos = new Vector2(content.anchoredPosition.x, height);
                        break;
                    }
            }

            MoveTo(curContentPos.x, curContentPos.y, force,0.35f);
        }

        /// <summary>
        /// 更新当前可视区域内的Item
        /// </summary>
        private void SetUpdateRectItem(float scrollPerLineIndex) //用来控制物体刷新
        {
            // curScrollPerLineIndex starts at -1, and a negative line index leaves the shown items
            // as they are.
            if (scrollPerLineIndex < 0)
            {
                return;
            }
            curScrollPerLineIndex = scrollPerLineIndex;
            // Example with line index 3.7, maxPerLine 2, displayLine 4, cacheLine 1: start is 6
            // and end is 6 + 5 * 2 = 16, so indices 6 to 15 are kept. displayLine defaults to -1,
            // which with the default cacheLine of 1 gives an empty range until it is set.
            int dataIndexStart = Mathf.FloorToInt(curScrollPerLineIndex) * maxPerLine; //当前起始行
            int dataIndexEnd = dataIndexStart + (displayLine + cacheLine) * maxPerLine;

            if (IsVerticalUp())
            {
                dataIndexEnd = (Mathf.CeilToInt(curScrollPerLineIndex) + cacheLine) * maxPerLine;
                dataIndexStart = dataIndexEnd - (displayLine + cacheLine) * maxPerLine;
            }

            // Walks backward because items are removed from listItem inside the loop. Setting
            // Index to -1 hides the item and fires onDisposeItem before it joins the pool.
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                //计算超出范围移除的Item
                UIVirtualLisItem itemSelecter = listItem[i];
                int dataIndex = itemSelecter.Index;
                if (dataIndex < dataIndexStart || dataIndex >= dataIndexEnd)
                {
                    itemSelecter.Index = -1;
                    listItem.Remove(itemSelecter);
                    unUseItem.Enqueue(itemSelecter);
                }
            }

            // The range can run past either end of the data near the edges, so indices outside 0
            // to dataCount - 1 are skipped, as are indices already shown; CreateItem takes pooled
            // objects before making new ones.
            for (int dataIndex = dataIndexStart; dataIndex < dataIndexEnd; dataIndex++)
            {
                if (dataIndex < 0 || dataIndex >= dataCount)
                {
                    continue;
                }
                if (IsExistDataByDataIndex(dataIndex))
                {
                    continue;
                }
                CreateItem(dataIndex);
            }
            // All items are repositioned on every pass, since the lineInterval and lineOffset
            // shifts depend on the fractional scroll value.
            UpdateItemPosition();
        }
        //更新当前可视区域内所有Item的位置
        public void UpdateItemPosition()
        {
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                UIVirtualLisItem itemSelecter = listItem[i];
                float floatIndex = itemSelecter.Index / maxPerLine - curScrollPerLineIndex; //换算 float 处理 lineInterval lineOffset
                if (lineInterval != 0f || lineOffset != 0)
                {
                    Vector3 lp = GetLocalPositionByIndex(itemSelecter.Index);
                    if (lineInterval != 0f)
                    {
                        float lh = 0;
                        int col = itemSelecter.Index % maxPerLine;
                        // The first item of each line is never shifted; others move right by
                        // distance * lineIntervalFactor * lineInterval * column, so with 0.5, 2,
                        // 10 and column 1 the shift is 10.
                        if (col != 0)
                        {
                            lh = floatIndex * lineIntervalFactor * lineInterval;
                            lh *= col;
                            lp.x += lh;
                        }
                    }
                    if (lineOffset != 0f)
                    {
                        float off = 0;
                        // The x shift is lineOffset / (displayLine - 1) * (displayLine -
                        // distance). With displayLine 5 and lineOffset 8, a line at distance 0
                        // moves 10 and one at distance 5 does not move.
                        off = lineOffset / (displayLine - 1) * (displayLine - floatIndex);
                        lp.x += off;
                    }
                    itemSelecter.SetItemPosition(lp);
                }
                else
                {
                    itemSelecter.SetItemPosition(GetLocalPositionByIndex(itemSelecter.Index));
                }
            }
        }
        //在dataIndex位置添加一个Item
        public void AddItem(int dataIndex)
        {
            // dataIndex may equal dataCount, which appends after the last entry.
            if (dataIndex < 0 || dataIndex > dataCount)
            {
                return;
            }
            bool isEnd = false;
            //当前列表可视区域是否已显示到最后一个数据
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                UIVirtualLisItem itemSelecter = listItem[i];
                if (itemSelecter.Index >= dataCount - 1)
                {
                    isEnd = true;
                    break;
                }
            }
            // The count grows before any item is redrawn, so the content size already includes the
            // new entry.
            SetDataCount(dataCount + 1);

            // When the last entry is on screen, items at or after the insertion point take index +
            // 1 and redraw, then the range pass creates the gap item or retires items pushed out
            // of range. Otherwise every slot stays, and items at or after dataIndex are redrawn
            // under their same index so they show the shifted data.
            if (isEnd)
            {
                //刷新所有大于等于dataIndex的Item
                for (int i = 0; i < listItem.Count; i++)
                {
                    UIVirtualLisItem itemSelecter = listItem[i];
                    int index = itemSelecter.Index;
                    if (index >= dataIndex)
                    {
                        itemSelecter.Index = index + 1;
                    }
                    itemSelecter = null;
                }
                SetUpdateRectItem(GetCurScrollPerLineIndex());
            }
            else
            {
                for (int i = 0; i < listItem.Count; i++)
                {
                    UIVirtualLisItem itemSelecter = listItem[i];
                    int index = itemSelecter.Index;
                    if (index >= dataIndex)
                    {
                        itemSelecter.Index = index;
                    }
                    itemSelecter = null;
                }
            }
        }
        //删除一个Item **
        public void DelItem(int dataIndex)
        {
            // fill is measured before the count drops: if every entry already had an item, one
            // object is no longer needed and is destroyed instead of pooled. Otherwise the removed
            // item is hidden, which fires onDisposeItem, and queued for reuse.
            if (dataIndex < 0 || dataIndex >= dataCount)
            {
                return;
            }
            bool fill = listItem.Count >= dataCount;
            SetDataCount(dataCount - 1);

            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                UIVirtualLisItem itemSelecter = listItem[i];
                int index = itemSelecter.Index;
                if (index == dataIndex)
                {
                    listItem.Remove(itemSelecter);
                    if (fill)
                    {
                        Destroy(itemSelecter.gameObject);
                    }
                    else
                    {
                        itemSelecter.Index = -1;
                        unUseItem.Enqueue(itemSelecter);
                    }
                }
                // Items after the removed one move down one index and redraw; the range pass below
                // then fills the gap from the pool.
                if (index > dataIndex)
                {
                    itemSelecter.Index = index - 1;
                }
            }
            SetUpdateRectItem(GetCurScrollPerLineIndex());
        }
        /// <summary>
        /// 当前所有有效Item更新时
        /// </summary>
        public void UpdateCurrentItem()
        {
            // Redraws every shown item with its current index through onInitializeItem.
            for (int i = 0; i < listItem.Count; i++)
            {
                UIVirtualLisItem itemSelecter = listItem[i];
                itemSelecter.Index = itemSelecter.Index; //Update Event
            }
        }

        /// <summary>
        /// 获取相对坐标 实际坐标
        /// </summary>
        public Vector3 GetLocalPositionByIndex(int index)
        {
            // Horizontal: x adds the widths of the columns before the item, each measured from its
            // first cell, and y moves down by the item's place in its column using the fixed
            // cellHeight. With maxPerLine 3, index 7, cells of 200 and no spacing: column 2 gives
            // x = 400, row 1 gives y = -200. Vertical: x uses the fixed cellWidth, and y adds the
            // heights of the lines before it.
            float x = 0;
            float y = 0;
            float z = 0;
            switch (arrangement)
            {
                case Arrangement.Horizontal:
                    {
                        float lastCol = 0;
                        for (int i = 0; i < index / maxPerLine; i++)
                        {
                            Vector2 cs = GetCellSize(i * maxPerLine);
                            lastCol += cs.x + cellWidthSpace;
                        }
                        x = lastCol;
                        y = -((index % maxPerLine) * (cellHeight + cellHeightSpace));
                    }
                    break;
                case Arrangement.Vertical:
                    {
                        x = (index % maxPerLine) * (cellWidth) + (index % maxPerLine) * cellWidthSpace;
                        float lastLine = 0;
                        for (int i = 0; i < index / maxPerLine; i++)
                        {
                            Vector2 cs = GetCellSize(i * maxPerLine);
                            lastLine += cs.y + cellHeightSpace;
                        }
                        if (isVerticalUp)
                        {
                            y = -content.sizeDelta.y + lastLine + GetCellSize(0).y; //相比于起始位置(cs.y)的加上高度做为
                        }
                        else
                        {
                            y = -lastLine;
                        }
                    }
                    break;
            }
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// 创建一个Item
        /// </summary>
        private void CreateItem(int dataIndex)
        {
            // The EmptyGraphic component is added only if onClickItem is already set when the
            // object is first made, so the click callback has to be assigned before the list
            // creates its items.
            UIVirtualLisItem itemSelecter = null;
            if (unUseItem.Count > 0)
            {
                itemSelecter = unUseItem.Dequeue();
            }
            else
            {
                var go = AddChild(goItemPrefab, content);
                itemSelecter = go.AddComponent<UIVirtualLisItem>();
                if (onClickItem != null)
                {
                    itemSelecter.gameObject.AddComponent<UILib.EmptyGraphic>();//PtrEventHandle
                }
            }
            // The list reference must be set before Index, because the Index setter calls the
            // list's callbacks.
            itemSelecter.WarpContent = this;
            itemSelecter.Index = dataIndex;
            listItem.Add(itemSelecter);
        }

        // 是否存在该数据项
        private bool IsExistDataByDataIndex(int dataIndex)
        {
            // A linear scan over the shown items, which number about (displayLine + cacheLine) *
            // maxPerLine.
            if (listItem == null || listItem.Count <= 0)
            {
                return false;
            }
            for (int i = 0; i < listItem.Count; i++)
            {
                if (listItem[i].Index == dataIndex)
                {
                    return true;
                }
            }
            return false;
        }
        // 当前的滚动量转为行/列量
        private float GetCurScrollPerLineIndex()
        {
            // Horizontal scrolling moves the content to negative x. Column widths are added until
            // they pass the scrolled distance, and the result is the column plus the fraction
            // crossed: with columns of 200 and x = -450 the walk stops at column 2 and returns 2 +
            // 50 / 200 = 2.25. Past every full column it returns dataCount / maxPerLine, an
            // integer division; a positive x breaks out and falls to the final 0.
            switch (arrangement)
            {
                case Arrangement.Horizontal:
                    {
                        if (content.anchoredPosition.x <= 0)
                        {
                            float linePosition = 0;
                            for (int i = 0; i < dataCount / maxPerLine; i++) //[总行数]
                            {
                                Vector2 cs = GetCellSize(i * maxPerLine);
                                linePosition += cs.x + cellWidthSpace;
                                if (-content.anchoredPosition.x < linePosition)
                                {
                                    float lastLine = linePosition - (cs.x + cellWidthSpace);
                                    return i + (-content.anchoredPosition.x - lastLine) / (cs.x + cellWidthSpace);//计算出当前位置所属的行
                                }
                            }
                            return dataCount / maxPerLine; //float类型 计算当前滑动行的总行数
                        }
                        break;
                    }
                case Arrangement.Vertical:
                    {
                        if (content.anchoredPosition.y<0)
                        {
                            return isVerticalUp ? dataCount / maxPerLine : 0;
                        }
                        else
                        {
                            if (isVerticalUp)
                            {
                                float linePosition = 0;
                                for (int i = Mathf.CeilToInt((float)dataCount / (float)maxPerLine) - 1; i >= 0; i--) //[总行数]	
                                {
                                    Vector2 cs = GetCellSize(i * maxPerLine);
                                    linePosition += cs.y + cellHeightSpace;
                                    if (content.anchoredPosition.y < linePosition)
                                    {
                                        float tmpNum = (linePosition - content.anchoredPosition.y) / (cs.y + cellHeightSpace);
                                        return (i + tmpNum) - 1;
                                    }
                                }
                                return 0;
                            }
                            else
                            {
                                // Top-down lists add heights from the first line: with lines of
                                // 100 and y = 250 it returns 2 + (250 - 200) / 100 = 2.5.
                                float linePosition = 0;
                                for (int i = 0; i < dataCount / maxPerLine; i++) //[总行数]
                                {
                                    Vector2 cs = GetCellSize(i * maxPerLine);
                                    linePosition += cs.y + cellHeightSpace;
                                    if (content.anchoredPosition.y < linePosition)
                                    {
                                        //本来的linePosition - lastLine 超出的距离
                                        //计算出上载偏移量 / 每一行的大小
                                        return i + (content.anchoredPosition.y - (linePosition - (cs.y + cellHeightSpace))) / (cs.y + cellHeightSpace);
                                    }
                                }
                                return dataCount / maxPerLine; //float类型 计算当前滑动行的总行数
                            }
                        }
                    }
            }
            return 0;
        }

        /// <summary>
        /// 根据数据总量和每行数量计算出content长度
        /// </summary>
        private void SetUpdateContentSize()
        {
            // Rounds up so a partial line counts: 7 entries with maxPerLine 3 make 3 lines. The
            // top-left anchors make item positions measured from the content's top-left corner.
            int line = Mathf.CeilToInt((float)dataCount / (float)maxPerLine); //size
            //锚点处理 锚点设为左上(0,1)
            content.anchorMin = new Vector2(0, 1);      // 左上
            content.anchorMax = new Vector2(0, 1);      // 左上
            switch (arrangement)
            {
                case Arrangement.Horizontal: //计算总size.x
                    {
                        // The summed width leaves out the spacing after the last column; with
                        // fewer entries than displayLine the width is 0 instead.
                        if (dataCount >= displayLine) //sizeDelta
                        {
                            float lastCol = 0;
                            for (int i = 0; i < line; i++)
                            {
                                Vector2 cs = GetCellSize(i * maxPerLine);
                                lastCol += cs.x + cellWidthSpace;
                            }
                            content.sizeDelta = new Vector2(lastCol - cellWidthSpace, content.sizeDelta.y);//计算出content的大小
                        }
                        else
                        {
                            content.sizeDelta = new Vector2(0, content.sizeDelta.y);
                        }

                    }
                    break;
                case Arrangement.Vertical: //计算总size.y
                    {
                        // Line heights come from GetCellSize, so varying heights are summed one by
                        // one; three lines of 200 with spacing 10 give 630 - 10 = 620.
                        float lastLine = 0;
                        for (int i = 0; i < line; i++)
                        {
                            Vector2 cs = GetCellSize(i * maxPerLine);
                            lastLine += (cs.y + cellHeightSpace);
                        }
                        //计算出content的大小
                        content.sizeDelta = new Vector2(content.sizeDelta.x, lastLine - cellHeightSpace);
                    }
                    break;
            }
        }

        /// <summary>
        /// 添加子节点
        /// </summary>
        private GameObject AddChild(GameObject goPrefab, Transform parent)
        {
            // Logs and returns null when either argument is missing.
            if (goPrefab == null || parent == null)
            {
                Debug.LogError("异常。UIWarpContent.cs addChild(goPrefab = null  || parent = null)");
                return null;
            }
            // The copy takes the parent's layer, and SetParent with false keeps the prefab's local
            // layout under the content.
            GameObject go = GameObject.Instantiate(goPrefab) as GameObject;
            go.layer = parent.gameObject.layer;
            go.transform.SetParent(parent, false);
            return go;
        }
        #region MOVE
        public delegate void OnBoolDelegate(bool active);

        public delegate void OnViodDelegate();

        /// <summary>
        /// Move, OnUpdateCheck and Init call these delegates without a null check, so they must be
        /// assigned before move mode is used.
        /// </summary>
        public OnBoolDelegate onMoveToMinPos = null;
        public OnBoolDelegate onMoveToMaxPos = null;
        public OnViodDelegate onMoveEnd = null;
        //移动模式
        private bool isMoveMode;
        /// <summary>
        /// minPos is this object's anchored position; maxPos is content size minus viewport size,
        /// the furthest the content can travel on each axis.
        /// </summary>
        private Vector2 minPos;
        private Vector2 maxPos;
        private Vector2 rectVector;
        /// <summary>
        /// Enables the edge checks; call it before Init so the first start-edge report is sent.
        /// </summary>
        public void InitMove()
        {
            isMoveMode = true;
        }

        /// <summary>
        /// The viewport size is taken from this object's own rect. For upward lists the content y
        /// becomes content height minus the ScrollRect's height, its furthest extent: 2000 and 800
        /// give 1200, and the items are refreshed for that spot.
        /// </summary>
        public void InitMoveData()
        {
            float width = viewpoint.rect.width;
            float height = viewpoint.rect.height;
            rectVector = new Vector2(width, height);
            Vector2 contentSize = content.sizeDelta;
            Vector2 maxSize = new Vector2(contentSize.x - rectVector.x, contentSize.y - rectVector.y);
            minPos = viewpoint.anchoredPosition;        //最小位置(偏移)
            maxPos = maxSize;                           //最大位置(偏移)
            if (IsVerticalUp())
            {
                Vector2 tmpVec2 = new Vector2(content.anchoredPosition.x, content.sizeDelta.y - ((scrollRect).gameObject.GetComponent<RectTransform>().rect.height));
                content.anchoredPosition = tmpVec2;
                onValueChanged(content.anchoredPosition);  //初始化 的 数据
            }
        }

        //左移
        public void OnLeftClick()
        {
            // Steps the content one line back toward the start.
            Move(MoveDirType.Left);
        }
        //右移
        public void OnRightClick()
        {
            // Steps the content one line forward toward the end.
            Move(MoveDirType.Right);
        }

        /// <summary>
        /// Set by MoveTo and cleared by MoveEnd; while it is set, Move and MoveTo return without
        /// doing anything.
        /// </summary>
        private bool isMove = false;
        /// <summary>
        /// 移动方向
        /// </summary>
        public enum MoveDirType { Left, Right }
        /// <summary>
        /// 移动
        /// </summary>
        private void Move(MoveDirType dir)
        {
            if (isMove)
            {
                return;
            }

            // Computes the target; MoveTo then holds isMove until the move ends.
            float curContentX = 0;
            Vector3 v = Vector3.one;
            switch (dir)
            {
                case MoveDirType.Left:
                    {
                        v = GetVectorByIndex(MoveDirType.Left);
                        curContentX = -v.x;
                        // Targets at or past the start position are clamped to minPos.x and
                        // reported as the start edge; the right branch clamps at -maxPos.x and
                        // reports the end edge.
                        if (curContentX >= minPos.x)
                        {
                            curContentX = minPos.x;
                            onMoveToMinPos(true);
                        }
                        else
                        {
                            onMoveToMinPos(false);
                            onMoveToMaxPos(false);
                        }
                    }
                    break;
                case MoveDirType.Right:
                    {
                        v = GetVectorByIndex(MoveDirType.Right);
                        curContentX = -v.x;
                        if (curContentX <= -maxPos.x)
                        {
                            curContentX = -maxPos.x;
                            onMoveToMaxPos(true);
                        }
                        else
                        {
                            onMoveToMinPos(false);
                            onMoveToMaxPos(false);
                        }
                    }
                    break;
            }

            // Inertia is stopped before the tween, and onValueChanged runs at once while the
            // content is still at its old position.
            scrollRect.StopMovement();
            MoveTo(curContentX, content.anchoredPosition.y);
            onValueChanged(content.anchoredPosition);
        }

        private void OnUpdateCheck()
        {
            // The clamped value is only a local; the content itself is not moved. With minPos.x 0
            // and maxPos.x 1200, x = 0 reports the start, x = -1200 reports the end and x = -500
            // clears both.
            float curContentX = content.anchoredPosition.x;
            if (curContentX >= minPos.x)
            {
                curContentX = minPos.x;
                onMoveToMinPos(true);
            }
            else if (curContentX <= -maxPos.x)
            {
                curContentX = -maxPos.x;
                onMoveToMaxPos(true);
            }
            else
            {
                onMoveToMinPos(false);
                onMoveToMaxPos(false);
            }
        }

        /// <summary>
        /// 根据方向计算坐标
        /// </summary>
        private Vector3 GetVectorByIndex(MoveDirType dir)
        {
            float scrollPerLineIndex = GetCurScrollPerLineIndex();
            int index = 0;
            switch (dir)
            {
                case MoveDirType.Left:
                    {
                        // Up to 0.15 lines past a line still counts as being on it: 3.1 gives
                        // ceil(2.95) - 1 = 2, while 3.2 gives ceil(3.05) - 1 = 3.
                        index = Mathf.CeilToInt(scrollPerLineIndex - 0.15f);
                        index--;
                    }
                    break;
                case MoveDirType.Right:
                    {
                        // Right mirrors this: 2.9 gives floor(3.05) + 1 = 4, and 2.8 gives
                        // floor(2.95) + 1 = 3.
                        index = Mathf.FloorToInt(scrollPerLineIndex + 0.15f);
                        index++;
                    }
                    break;
            }

            return GetLocalPositionByIndex(index * maxPerLine);
        }
        #endregion

        private Vector2 GetCellSize(int index)
        {
            // The Lua function receives the index of a line's first item and returns width and
            // height, each read by parsing its string form as a float. Layout and scroll loops
            // call it once per line, and without it every line uses cellWidth and cellHeight.
            if (onGetCellSize != null)
            {
                object[] wh = onGetCellSize.Call(new object[] { index });
                float w = float.Parse(wh[0].ToString());
                float h = float.Parse(wh[1].ToString());
                return new Vector2(w, h);
            }
            return new Vector2(cellWidth, cellHeight);
        }
        private bool IsVerticalUp()
        {
            // isVerticalUp only matters in the Vertical arrangement.
            return arrangement == Arrangement.Vertical && isVerticalUp;
        }


        // - MoveTo(x, y, force, duration)
        //     x, y - 滑动到的目标位置
        //     force - 是否直接设置位置
        //     duration - 滑动时间(秒)
        private void MoveTo(float x, float y, bool force=false, float duration = 0.35f)
        {
            // Horizontal x is clamped between viewport width minus content width and 0: a 720 view
            // over 2000 of content gives -1280 to 0. Vertical y is clamped between 0 and content
            // height minus view height. Because 0 is applied last in both cases, content shorter
            // than the view always ends at 0.
            if (isMove)
            {
                return;
            }
            isMove = true;
            switch (arrangement)
            {
                case Arrangement.Horizontal:
                    {
                        float diff = scrollRect.gameObject.GetComponent<RectTransform>().rect.width - content.sizeDelta.x;
                        x = Mathf.Max(x, diff);
                        x = Mathf.Min(x, 0);
                    }
                    break;
                case Arrangement.Vertical:
                    {
                        float diff = content.sizeDelta.y - scrollRect.gameObject.GetComponent<RectTransform>().rect.height;
                        y = Mathf.Min(y, diff);
                        y = Mathf.Max(y, 0);
                    }
                    break;
            }
            if (force)
            {
                // A snap finishes at once and then runs onValueChanged so the items match the new
                // position.
                content.anchoredPosition = new Vector2(x,y);
                MoveEnd();
                onValueChanged(content.anchoredPosition);
            }
            else
            {
                Vector3 v = new Vector3(x, y, 0);
                // The DOTween move has snapping on, so the position is rounded to whole units;
                // MoveEnd runs only when the tween completes.
                content.DOLocalMove(v, duration, true).OnComplete(() =>
                {
                    MoveEnd();
                });
            }
        }

        private void MoveEnd()
        {
            // isMove is cleared only after the callback, so a MoveTo or TargetJump started inside
            // onMoveEndCallback returns without moving.
            scrollRect.StopMovement();
            if (onMoveEndCallback != null)
            {
                float scrollPerLineIndex = GetCurScrollPerLineIndex();
                onMoveEndCallback.Call(scrollPerLineIndex);
            }
            isMove = false;
        }


        #region processing destruction
        private void OnDestroy()
        {
            // Every Lua function reference is disposed and cleared; items drop their own back
            // reference in their OnDestroy.
            scrollRect = null;
            content = null;
            goItemPrefab = null;

            if (onInitializeItem != null)
            {
                onInitializeItem.Dispose();
                onInitializeItem = null;
            }

            if (onDisposeItem != null)
            {
                onDisposeItem.Dispose();
                onDisposeItem = null;
            }

            if (onClickItem != null)
            {
                onClickItem.Dispose();
                onClickItem = null;
            }

            if (onGetCellSize != null)
            {
                onGetCellSize.Dispose();
                onGetCellSize = null;
            }

            if (onMoveCallback != null)
            {
                onMoveCallback.Dispose();
                onMoveCallback = null;
            }

            if (onMoveEndCallback != null)
            {
                onMoveEndCallback.Dispose();
                onMoveEndCallback = null;
            }

            if (onResetCellCallback != null)
            {
                onResetCellCallback.Dispose();
                onResetCellCallback = null;
            }

            listItem = null;
            unUseItem = null;
        }
        #endregion
    }
}
