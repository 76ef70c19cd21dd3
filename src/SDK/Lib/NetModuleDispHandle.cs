using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 一个模块的网络命令处理：按 CmdDispInfo.byCmd 分发给 addCmdHandle 加的命令处理
    /// </summary>
    public class NetModuleDispHandle
    {
        protected Dictionary<int, EventDispatch> mId2DispatchDic = new Dictionary<int, EventDispatch>();

        public NetModuleDispHandle()
        {
        }

        public virtual void init()
        {
        }

        public virtual void dispose()
        {
        }

        public void addCmdHandle(int cmdId, NetCmdDispHandle callee, MEventDispatchAction<IDispatchObject> handle)
        {
            if (!mId2DispatchDic.ContainsKey(cmdId))
            {
                mId2DispatchDic[cmdId] = new EventDispatch();
            }
            mId2DispatchDic[cmdId].addEventHandle(callee, handle);
        }

        public void removeCmdHandle(int cmdId, NetCmdDispHandle callee, MEventDispatchAction<IDispatchObject> handle)
        {
            EventDispatch dispatch;
            if (mId2DispatchDic.TryGetValue(cmdId, out dispatch))
            {
                dispatch.removeEventHandle(callee, handle);
            }
        }

        public void handleMsg(CmdDispInfo cmdDispInfo)
        {
            EventDispatch dispatch;
            if (mId2DispatchDic.TryGetValue(cmdDispInfo.byCmd, out dispatch))
            {
                dispatch.dispatchEvent(cmdDispInfo);
            }
        }
    }
}
