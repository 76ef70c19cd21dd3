/*
 * Keeps items sorted by descending priority and ticks them in that order, while letting callbacks
 * add or remove items in the middle of a pass. mLoopDepth counts nested tickObjects calls, and
 * while it is above zero, changes go to the deferred lists and the item's client-dispose flag
 * marks a pending removal. When the outermost pass ends, processDeferred applies the queued
 * removals and then the queued additions in the order they were requested.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 按优先级（大的在前，相同的按加入顺序）保存对象；遍历中的添加和删除延迟到遍历结束
    /// </summary>
    public class DelayNoOrPriorityHandleMgrBase : GObject
    {
        /// <summary>
        /// Shared counter that gives each manager a distinct debug id; it is incremented on every
        /// construction.
        /// </summary>
        protected static int msDebugUniqueId = 0;

        protected int mDebugUniqueId;
        protected int mLoopDepth;                       // 遍历深度，大于 0 时延迟添加删除
        protected MList<IDelayHandleItem> mItemList;
        /// <summary>
        /// Parallel to mItemList: entry i holds the priority of item i, so every insert or remove
        /// touches both lists at the same index.
        /// </summary>
        protected MList<float> mPriorityList;
        protected MList<IDelayHandleItem> mDeferredAddList;
        /// <summary>
        /// Parallel to mDeferredAddList in the same way.
        /// </summary>
        protected MList<float> mDeferredAddPriorityList;
        protected MList<IDelayHandleItem> mDeferredDelList;

        public DelayNoOrPriorityHandleMgrBase()
        {
            mTypeId = "DelayNoOrPriorityHandleMgrBase";
            mDebugUniqueId = ++msDebugUniqueId;
            mItemList = new MList<IDelayHandleItem>();
            mPriorityList = new MList<float>();
            mDeferredAddList = new MList<IDelayHandleItem>();
            mDeferredAddPriorityList = new MList<float>();
            mDeferredDelList = new MList<IDelayHandleItem>();
        }

        public virtual void init()
        {
        }

        public virtual void dispose()
        {
            mItemList.clear();
            mPriorityList.clear();
            mDeferredAddList.clear();
            mDeferredAddPriorityList.clear();
            mDeferredDelList.clear();
        }

        public int getDebugUniqueId()
        {
            return mDebugUniqueId;
        }

        protected void addObjectByPriority(IDelayHandleItem obj, float priority)
        {
            // Inside a pass, re-adding an item cancels its pending removal and queues it only
            // once; a second add with another priority keeps the first one.
            if (mLoopDepth > 0)
            {
                mDeferredDelList.remove(obj);
                if (!mDeferredAddList.Contains(obj))
                {
                    mDeferredAddList.add(obj);
                    mDeferredAddPriorityList.add(priority);
                }
                // Clears the mark that a deferred removal set on this item.
                obj.setClientDispose(false);
            }
            else if (!mItemList.Contains(obj))
            {
                // Skips every entry whose priority is >= the new one, so equal priorities keep
                // insertion order; with [5,3,3], adding 3 stops at index 3 and appends, while
                // adding 4 stops at index 1.
                int index = 0;
                while (index < mPriorityList.Count() && mPriorityList[index] >= priority)
                {
                    ++index;
                }
                mItemList.Insert(index, obj);
                mPriorityList.Insert(index, priority);
            }
        }

        public void removeObject(IDelayHandleItem obj)
        {
            if (mLoopDepth > 0)
            {
                // Inside a pass, a pending add is simply cancelled; an item already in the list is
                // queued once and flagged, so tickObjects skips it for the rest of the pass.
                int addIndex = mDeferredAddList.IndexOf(obj);
                if (addIndex != -1)
                {
                    mDeferredAddList.removeAt(addIndex);
                    mDeferredAddPriorityList.removeAt(addIndex);
                }
                if (mItemList.Contains(obj) && !mDeferredDelList.Contains(obj))
                {
                    mDeferredDelList.add(obj);
                    obj.setClientDispose(true);
                }
            }
            else
            {
                // Both parallel entries go at once; an item that is not present is ignored.
                int index = mItemList.IndexOf(obj);
                if (index != -1)
                {
                    mItemList.removeAt(index);
                    mPriorityList.removeAt(index);
                }
            }
        }

        // 遍历所有对象，跳过遍历中被删除的
        protected void tickObjects(float delta, TickMode tickMode)
        {
            // The decrement sits in finally, so an exception from onTick still restores the depth
            // and lets the outermost pass flush its deferred work.
            ++mLoopDepth;
            try
            {
                // The list cannot change during the loop, because every add or remove made while
                // mLoopDepth is above zero is deferred.
                for (int i = 0; i < mItemList.Count(); ++i)
                {
                    // Items that don't implement ITickedObject are passed over without error.
                    ITickedObject tickObject = mItemList[i] as ITickedObject;
                    if (tickObject != null && !mDeferredDelList.Contains(tickObject))
                    {
                        tickObject.onTick(delta, tickMode);
                    }
                }
            }
            finally
            {
                --mLoopDepth;
                // Only the outermost pass applies deferred work; nested passes leave it queued.
                if (mLoopDepth == 0)
                {
                    processDeferred();
                }
            }
        }

        protected void processDeferred()
        {
            // Runs only at depth zero, so removeObject and addObjectByPriority take their
            // immediate paths here and do not queue again.
            for (int i = 0; i < mDeferredDelList.Count(); ++i)
            {
                removeObject(mDeferredDelList[i]);
            }
            mDeferredDelList.clear();

            for (int i = 0; i < mDeferredAddList.Count(); ++i)
            {
                addObjectByPriority(mDeferredAddList[i], mDeferredAddPriorityList[i]);
            }
            // Both add lists are cleared together so that they stay parallel.
            mDeferredAddList.clear();
            mDeferredAddPriorityList.clear();
        }
    }
}
