/*
 * Base for callable objects that hold a target and an event id. clear resets both, and dispose
 * goes through clear. The base reports itself as invalid and call does nothing.
 */
namespace SDK.Lib
{
    // 函数调用对象的基类
    public class CallFuncObjectBase
    {
        protected ICalleeObject mThis;
        protected uint mEventId;

        public virtual void init()
        {
        }

        public virtual void dispose()
        {
            clear();
        }

        public virtual void clear()
        {
            mThis = null;
            mEventId = 0;
        }

        public virtual bool isValid()
        {
            return false;
        }

        public virtual void call()
        {
        }

        public virtual void setPThisAndHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, IDispatchObject param, uint eventId)
        {
            mThis = pThis;
            // Only the target and event id are kept by the base; the handle and param are not
            // stored.
            mEventId = eventId;
        }

        public virtual void setThisAndHandleNoParam(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId)
        {
            mThis = pThis;
            mEventId = eventId;
        }
    }
}
