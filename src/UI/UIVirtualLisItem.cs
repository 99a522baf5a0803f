/*
 * Component added to each pooled list item; its Index setter is where recycling happens. Setting
 * -1 hides the object and reports the index it last showed to onDisposeItem, while a value of zero
 * or more activates it and asks onInitializeItem to fill it. Clicks are passed to onClickItem
 * along with the previous click. The list must be assigned through WarpContent before Index is set
 * or a click arrives, because both read its callbacks.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI
{
    [DisallowMultipleComponent]
    public class UIVirtualLisItem : MonoBehaviour, IPointerClickHandler
    {
        //序号
        private int index;
        /// <summary>
        /// Saved when Index becomes -1, so onDisposeItem gets the data index the item last
        /// displayed rather than -1.
        /// </summary>
        private int lastIndex;

        private UIVirtualList virtualList;
        //赋值WarpContent
        public UIVirtualList WarpContent
        {
            set
            {
                virtualList = value;
            }
        }

        //processing destruction
        private void OnDestroy()
        {
            virtualList = null;
        }
        //设置item的位置
        public void SetItemPosition(Vector3 v3)
        {
            transform.localPosition = v3;
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int Index
        {
            set
            {
                if (value == -1)
                {
                    lastIndex = index;
                }
                index = value;
                // Indices below 10 get a leading zero: 7 gives "07", 12 gives "12".
                gameObject.name = index < 10 ? "0" + index : string.Empty + index;
                if (index == -1)
                {
                    // Uses the list's position for index -1 and renames the object "Dispose" so
                    // parked items stand out in the hierarchy.
                    transform.position = virtualList.GetLocalPositionByIndex(-1);
                    gameObject.name = "Dispose";
                    UIObjUtil.SetActive(gameObject, false);

                    if (virtualList.onDisposeItem != null)
                    {
                        virtualList.onDisposeItem.Call(gameObject, lastIndex);
                    }
                }

                // Reassigning the same non-negative index runs this again, which is how the list
                // makes an item redraw its data.
                if (virtualList.onInitializeItem != null && index >= 0)
                {
                    UIObjUtil.SetActive(gameObject, true);
                    virtualList.onInitializeItem.Call(gameObject, index);
                }
            }
            get
            {
                return index;
            }
        }

        public void OnPointerClick(PointerEventData data)
        {
            if (virtualList.onClickItem != null && index >= 0)
            {
                // On the first click the previous index is -1 and the previous object is null;
                // afterwards this item becomes the recorded previous click.
                virtualList.onClickItem.Call(index, gameObject, virtualList.pre_click_go != null ? virtualList.pre_click_index : -1, virtualList.pre_click_go != null ? virtualList.pre_click_go : null);
                virtualList.pre_click_go = gameObject;
                virtualList.pre_click_index = index;
            }
        }
    }
}
