/*
 * Two call wrappers on CallFuncObjectBase hold a handler and an event id, and call() invokes the
 * handler only when one is set. The fixed-parameter variant also keeps one IDispatchObject to pass
 * on each call, while the no-parameter variant always passes null. In both, isValid() depends only
 * on whether the handler is non-null.
 */
namespace SDK.Lib
{
    // 带参数的函数_调用对象
    // 有参数
    public class CallFuncObjectFixParam : CallFuncObjectBase
    {
        /// <summary>
        /// Only this handle decides isValid() and call(); call() also passes the event id that the
        /// base setter stores.
        /// </summary>
        protected MEventDispatchAction<IDispatchObject> mHandle;

        // 对应hander的参数
        protected IDispatchObject mParam;

        // 初始化
        public CallFuncObjectFixParam()
        {
            mHandle = null;
            mParam = null;
        }

        // 清理
        public override void clear()
        {
            mHandle = null;
            mParam = null;

            base.clear();
        }

        // 是否有效对象
        public override bool isValid()
        {
            if (mHandle != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // 设置this和处理函数
        public override void setPThisAndHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle,
                                               IDispatchObject param, uint eventId)
        {
            // The base setter runs first with the same arguments; this class then keeps its own
            // copies of the handler and parameter, which are what isValid() and call() read.
            base.setPThisAndHandle(pThis, handle, param, eventId);

            mHandle = handle;
            mParam = param;
        }

        // 调用函数对象
        public override void call()
        {
            if (mHandle != null)
            {
                // The stored parameter goes out together with the eventId given to
                // setPThisAndHandle.
                mHandle(mParam, mEventId);
            }
        }
    } //!class CallFuncObjectFixParam

    // 无参数
    public class CallFuncObjectNoParam : CallFuncObjectBase
    {
        protected MEventDispatchAction<IDispatchObject> mHandleNoParam;

        // 初始化
        public CallFuncObjectNoParam()
        {
        }

        public override void init()
        {
        }

        // 释放资源
        public override void dispose()
        {
            // Resets the target and handler here before the base dispose runs.
            mThis = null;
            mHandleNoParam = null;

            base.dispose();
        }

        // 设置this和处理函数
        public override void setThisAndHandleNoParam(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId)
        {
            // Unlike the fixed-parameter setter, this does not call the base setter, so it writes
            // mThis and mEventId directly.
            mThis = pThis;
            mHandleNoParam = handle;
            mEventId = eventId;
        }

        // 清理
        public override void clear()
        {
            // clear() drops only the handler here, while dispose() also drops mThis.
            mHandleNoParam = null;

            base.clear();
        }

        // 是否有效对象
        public override bool isValid()
        {
            bool isValid = false;

            if (mHandleNoParam != null)
            {
                isValid = true;
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }

        // 调用函数对象
        public override void call()
        {
            if (mHandleNoParam != null)
            {
                // No parameter is stored in this class, so handlers receive null and must not
                // expect a payload.
                mHandleNoParam(null, mEventId);
            }
        }
    } //!class CallFuncObjectNoParam


} //!namespace SDK.Lib
