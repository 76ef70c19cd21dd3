/*
 * Per-module stage of network dispatch. It keeps an AddOnceEventDispatch per command number,
 * collecting handlers whose callee is a NetCmdDispHandle. handleMsg forwards each CmdDispInfo to
 * those registered for its byCmd and ignores unknown command numbers.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 网络模块分发：按命令号把消息分发给注册的处理函数
    /// </summary>
    public class NetModuleDispHandle
    {
        protected MDictionary<int, AddOnceEventDispatch> mId2DispDic;

        public NetModuleDispHandle()
        {
            mId2DispDic = new MDictionary<int, AddOnceEventDispatch>();
        }

        public virtual void init()
        {
        }

        /// <summary>
        /// dispose drops every registration at once, while init is an empty virtual hook.
        /// </summary>
        public virtual void dispose()
        {
            mId2DispDic.clear();
        }

        public void addCmdHandle(int cmdId, NetCmdDispHandle callee, MEventDispatchAction<IDispatchObject> handle)
        {
            if (!mId2DispDic.ContainsKey(cmdId))
            {
                mId2DispDic[cmdId] = new AddOnceEventDispatch();
            }
            mId2DispDic[cmdId].addEventHandle(callee, handle);
        }

        /// <summary>
        /// Removing from an unknown command does nothing. An emptied per-command dispatcher stays
        /// in the dictionary.
        /// </summary>
        public void removeCmdHandle(int cmdId, NetCmdDispHandle callee, MEventDispatchAction<IDispatchObject> handle)
        {
            if (mId2DispDic.ContainsKey(cmdId))
            {
                mId2DispDic[cmdId].removeEventHandle(callee, handle);
            }
        }

        public virtual void handleMsg(CmdDispInfo dispInfo)
        {
            if (mId2DispDic.ContainsKey(dispInfo.byCmd))
            {
                mId2DispDic[dispInfo.byCmd].dispatchEvent(dispInfo);
            }
        }
    }
}
