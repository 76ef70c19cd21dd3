/*
 * Keeps an ordered list of handler records, each holding a callee, a delegate and an event id, and
 * calls them in registration order. Adding never checks for duplicates, so the same triple added
 * twice runs twice and needs two removals. Removal deletes the first matching record.
 * dispatchEvent walks a copy, so handlers added during a dispatch wait for the next one, and ones
 * removed during it are skipped.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 事件分发：处理函数收到分发的参数和添加时给的事件 Id；分发中可以添加或删除处理函数
    /// </summary>
    public class EventDispatch
    {
        protected class EventDispatchFunctionObject
        {
            public ICalleeObject mThis;
            public MEventDispatchAction<IDispatchObject> mHandle;
            public uint mEventId;

            public bool isEqual(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId)
            {
                // Delegate equality compares target and method, so a newly created delegate for
                // the same method still matches.
                return mThis == pThis && mHandle == handle && mEventId == eventId;
            }
        }

        protected MList<EventDispatchFunctionObject> mHandleList;

        public EventDispatch()
        {
            mHandleList = new MList<EventDispatchFunctionObject>();
        }

        public void addEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle)
        {
            // The short form uses event id 0 and pairs with the short removeEventHandle.
            addEventHandle(pThis, handle, 0, null, null, 0);
        }

        // luaTable、luaFunction、luaEventId 是 Lua 端的处理函数，C# 这边没有用到
        public virtual void addEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId, object luaTable, object luaFunction, uint luaEventId)
        {
            // A null handle is ignored, so dispatch never meets a null delegate.
            if (handle != null)
            {
                EventDispatchFunctionObject funcObject = new EventDispatchFunctionObject();
                funcObject.mThis = pThis;
                funcObject.mHandle = handle;
                funcObject.mEventId = eventId;
                mHandleList.add(funcObject);
            }
        }

        public void removeEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle)
        {
            removeEventHandle(pThis, handle, 0, null, null, 0);
        }

        public void removeEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId, object luaTable, object luaFunction, uint luaEventId)
        {
            // Only the first matching record is removed.
            int index = findHandle(pThis, handle, eventId);
            if (index != -1)
            {
                mHandleList.removeAt(index);
            }
        }

        protected int findHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId)
        {
            for (int i = 0; i < mHandleList.Count(); ++i)
            {
                if (mHandleList[i].isEqual(pThis, handle, eventId))
                {
                    return i;
                }
            }

            return -1;
        }

        public virtual void dispatchEvent(IDispatchObject dispatchObject)
        {
            // 对拷贝遍历，处理函数里的添加删除不影响这次分发；已被删除的不再调用
            EventDispatchFunctionObject[] handles = mHandleList.list().ToArray();
            foreach (EventDispatchFunctionObject funcObject in handles)
            {
                // Records don't override Equals, so Contains matches this exact record; one
                // removed mid-dispatch is skipped even if an identical one was added meanwhile.
                if (mHandleList.Contains(funcObject))
                {
                    // Each handler gets the id it was registered with, not a value taken from the
                    // dispatched object.
                    funcObject.mHandle(dispatchObject, funcObject.mEventId);
                }
            }
        }

        public void clearEventHandle()
        {
            // Clearing during a dispatch stops every remaining handler in it, because each later
            // Contains check fails.
            mHandleList.clear();
        }
    }
}
