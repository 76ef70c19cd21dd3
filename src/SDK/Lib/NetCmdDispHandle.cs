using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 一个命令的处理：按 CmdDispInfo.byParam 分发给 addParamHandle 加的处理函数
    /// </summary>
    public class NetCmdDispHandle : ICalleeObject
    {
        protected Dictionary<int, EventDispatch> mId2HandleDic = new Dictionary<int, EventDispatch>();

        public void addParamHandle(int paramId, MEventDispatchAction<IDispatchObject> handle)
        {
            if (!mId2HandleDic.ContainsKey(paramId))
            {
                mId2HandleDic[paramId] = new EventDispatch();
            }
            mId2HandleDic[paramId].addEventHandle(this, handle);
        }

        public void handleMsg(IDispatchObject dispObj, uint uniqueId)
        {
            EventDispatch dispatch;
            if (mId2HandleDic.TryGetValue((dispObj as CmdDispInfo).byParam, out dispatch))
            {
                dispatch.dispatchEvent(dispObj);
            }
        }
    }
}
