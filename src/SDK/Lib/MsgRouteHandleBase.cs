/*
 * Second stage of route dispatch. It keeps one EventDispatch per MsgRouteId and forwards each
 * message to the handlers registered for its mMsgID. handleMsg has the (IDispatchObject, uint)
 * handler shape, so it can itself be registered on a route dispatch.
 */
using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 路由处理：按 MsgRouteBase.mMsgID 分发给 addMsgRouteHandle 加的处理函数
    /// </summary>
    public class MsgRouteHandleBase : ICalleeObject
    {
        protected Dictionary<MsgRouteId, EventDispatch> mId2HandleDic = new Dictionary<MsgRouteId, EventDispatch>();

        public void addMsgRouteHandle(MsgRouteId msgRouteId, MEventDispatchAction<IDispatchObject> handle)
        {
            if (!mId2HandleDic.ContainsKey(msgRouteId))
            {
                mId2HandleDic[msgRouteId] = new EventDispatch();
            }
            mId2HandleDic[msgRouteId].addEventHandle(this, handle);
        }

        public void handleMsg(IDispatchObject dispObj, uint uniqueId)
        {
            EventDispatch dispatch;
            // The as cast gives null for anything that is not a MsgRouteBase, and reading mMsgID
            // on that null throws. Only route messages may reach here.
            if (mId2HandleDic.TryGetValue((dispObj as MsgRouteBase).mMsgID, out dispatch))
            {
                dispatch.dispatchEvent(dispObj);
            }
        }
    }
}
