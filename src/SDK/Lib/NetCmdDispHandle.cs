/*
 * Per-command stage of network dispatch. It keeps an AddOnceEventDispatch per parameter number,
 * created on the first addParamHandle. handleMsg passes each CmdDispInfo to the handlers
 * registered for its byParam.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 一个命令的处理：按参数号把消息分发给注册的处理函数；handleMsg 是它在模块里注册的处理函数
    /// </summary>
    public class NetCmdDispHandle : ICalleeObject
    {
        protected MDictionary<int, AddOnceEventDispatch> mId2HandleDic;

        public NetCmdDispHandle()
        {
            mId2HandleDic = new MDictionary<int, AddOnceEventDispatch>();
        }

        public void addParamHandle(int paramId, MEventDispatchAction<IDispatchObject> handle)
        {
            if (!mId2HandleDic.ContainsKey(paramId))
            {
                mId2HandleDic[paramId] = new AddOnceEventDispatch();
            }
            mId2HandleDic[paramId].addEventHandle(this, handle);
        }

        public void handleMsg(IDispatchObject dispObj, uint uniqueId)
        {
            CmdDispInfo cmd = dispObj as CmdDispInfo;
            // A message whose byParam has no handlers is dropped. A null from the cast above would
            // throw when byParam is read.
            if (mId2HandleDic.ContainsKey(cmd.byParam))
            {
                mId2HandleDic[cmd.byParam].dispatchEvent(cmd);
            }
        }
    }
}
