/*
 * Keeps a pool of row objects cloned from a hidden template child and binds them to a window of
 * records starting at currFirstIndex. Refresh grows the pool as needed and gives each row a
 * 1-based record number, or 0 for none. It calls onItemDispear_CS when a row's previous record
 * changes and onItemRender_CS for each shown row, and hides spare rows. update finds and hides the
 * template on first use, so every public entry point calls it before touching rows. Rows are never
 * destroyed, only hidden.
 */
using System;
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 列表：挂在 Content 上，以第一个带 ScrollRectItem 的子对象为模板，从 currFirstIndex 起每条记录一行。
    /// 行号从 1 开始；一行换成别的记录或不再显示时，先对它原来的记录调用 onItemDispear_CS
    /// </summary>
    public class ScrollRectTable : MonoBehaviour
    {
        public Action<ScrollRectItem, int> onItemRender_CS;
        public Action<int> onItemDispear_CS;
        public int recordCount;
        public int currFirstIndex;

        protected ScrollRectItem mTemplate;
        protected MList<ScrollRectItem> mItemList = new MList<ScrollRectItem>();

        // 一开始就隐藏行模板，没有记录时不显示空行
        protected void Awake()
        {
            update();
        }

        // 回到顶部，行都不再对应记录
        public void init()
        {
            currFirstIndex = 0;
            update();
            for (int i = 0; i < mItemList.Count(); ++i)
            {
                mItemList[i].mIndex = 0;
            }
        }

        // 找行模板，记录数变少时把 currFirstIndex 限制在记录内
        public void update()
        {
            if (null == mTemplate)
            {
                // The template comes from the first child, so Content must already have a child
                // when this first runs.
                mTemplate = UtilApi.getComByP<ScrollRectItem>(gameObject.transform.GetChild(0).gameObject);
                mTemplate.gameObject.SetActive(false);
            }
            // Keeps currFirstIndex within 0 to recordCount-1; with zero records the upper bound is
            // 0.
            currFirstIndex = Mathf.Clamp(currFirstIndex, 0, Mathf.Max(recordCount - 1, 0));
        }

        public void Refresh(int firstIndex = -1, int lastIndex = -1)
        {
            update();
            if (firstIndex >= 0)
            {
                currFirstIndex = Mathf.Clamp(firstIndex, 0, Mathf.Max(recordCount - 1, 0));
            }
            int showCount = recordCount - currFirstIndex;
            if (lastIndex >= 0)
            {
                // Example: recordCount 10, currFirstIndex 3 and lastIndex 5 give showCount min(7,
                // 3) = 3, so records 4 to 6 are shown.
                showCount = Mathf.Min(showCount, lastIndex - currFirstIndex + 1);
            }

            // The loop runs to the larger of the rows needed and the rows already made, so rows
            // left from a longer earlier list are reached and hidden.
            for (int i = 0; i < Mathf.Max(showCount, mItemList.Count()); ++i)
            {
                if (i == mItemList.Count())
                {
                    GameObject go = UtilApi.Instantiate(mTemplate.gameObject) as GameObject;
                    UtilApi.SetParent(go, gameObject, false);
                    mItemList.add(go.GetComponent<ScrollRectItem>());
                }

                ScrollRectItem item = mItemList[i];
                int index = i < showCount ? currFirstIndex + i + 1 : 0;
                // The disappear callback fires only when the row held a record, is now showing a
                // different one or none, and that old record is still within recordCount.
                if (0 != item.mIndex && item.mIndex != index && item.mIndex <= recordCount && null != onItemDispear_CS)
                {
                    onItemDispear_CS(item.mIndex);
                }
                item.mIndex = index;

                if (0 != index)
                {
                    item.gameObject.SetActive(true);
                    if (null != onItemRender_CS)
                    {
                        onItemRender_CS(item, index);
                    }
                }
                else
                {
                    item.gameObject.SetActive(false);
                }
            }
        }

        // 隐藏所有行，不调用回调
        public void Clear()
        {
            update();
            for (int i = 0; i < mItemList.Count(); ++i)
            {
                mItemList[i].mIndex = 0;
                mItemList[i].gameObject.SetActive(false);
            }
            currFirstIndex = 0;
        }
    }
}
