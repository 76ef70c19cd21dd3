/*
 * Runs each handler registered at dispatch time exactly once. The handles are copied to an array
 * first because clearEventHandle empties the list they came from.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 同一个处理函数只添加一次，分发一次后清掉所有处理函数
    /// </summary>
    public class AddOnceAndCallOnceEventDispatch : AddOnceEventDispatch
    {
        public override void dispatchEvent(IDispatchObject dispatchObject)
        {
            // 先清掉再调用，处理函数里新加的留到下次分发
            EventDispatchFunctionObject[] handles = mHandleList.list().ToArray();
            clearEventHandle();
            foreach (EventDispatchFunctionObject funcObject in handles)
            {
                funcObject.mHandle(dispatchObject, funcObject.mEventId);
            }
        }
    }
}
