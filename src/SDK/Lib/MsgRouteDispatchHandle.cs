/*
 * First stage of route dispatch. It keeps one EventDispatch per route type, created the first time
 * a handler registers for that type. handleMsg forwards a message to all handlers of its mMsgType,
 * and silently drops messages whose type has none.
 */
using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 路由分发：按 MsgRouteBase.mMsgType 分发给 addRouteHandle 加的路由处理
    /// </summary>
    public class MsgRouteDispatchHandle
    {
        protected Dictionary<int, EventDispatch> mId2DispatchDic = new Dictionary<int, EventDispatch>();

        public void addRouteHandle(int routeType, MsgRouteHandleBase pThis, MEventDispatchAction<IDispatchObject> handle, int eventId)
        {
            if (!mId2DispatchDic.ContainsKey(routeType))
            {
                mId2DispatchDic[routeType] = new EventDispatch();
            }
            // The eventId is passed on as a uint, with no Lua table or function and a Lua event id
            // of 0.
            mId2DispatchDic[routeType].addEventHandle(pThis, handle, (uint)eventId, null, null, 0);
        }

        public void handleMsg(MsgRouteBase msg)
        {
            EventDispatch dispatch;
            if (mId2DispatchDic.TryGetValue((int)msg.mMsgType, out dispatch))
            {
                dispatch.dispatchEvent(msg);
            }
        }
    }
}
