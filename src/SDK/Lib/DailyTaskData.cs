/*
 * Sends the daily task requests and the share-success notice as RPC calls on proxy slot 6 of
 * mProxyPull_GB. Only the info request is guarded, by a flag and a connection check.
 */
using plane;

namespace SDK.Lib
{
    /// <summary>
    /// 每日任务数据
    /// </summary>
    public class DailyTaskData
    {
        protected bool mIsReqMsg = false;
        public DailyTaskData()
        {
            mIsReqMsg = false;
        }

        public void init()
        {
            
        }

        public void dispose()
        {
        }

        public void reqDailyTaskInfo()
        {
            // Within this class only the constructor sets the flag false, so at most one info
            // request goes out per instance.
            if (mIsReqMsg == false)
            {
                // If the slot is missing or the light server is not connected, the flag stays
                // false and a later call can try again.
                if (Ctx.mInstance.mProxyPull_GB[6] != null && Ctx.mInstance.mLightServer_GB.Connected)
                {
                    mIsReqMsg = true;
                    rpc.EmptyMsg dmsg = new rpc.EmptyMsg();
                    Ctx.mInstance.mProxyPull_GB[6].Call("ReqDailyTaskInfo", dmsg);
                }
            }
        }

        public void reqGetDailyTaskReward(int taskId)
        {
            plane.TaskidMsg dmsg = new plane.TaskidMsg();
            dmsg.id = (uint)taskId;
            Ctx.mInstance.mProxyPull_GB[6].Call("ReqGetDailyTaskReward", dmsg);
        }

        public void reqGetActiveReward(int need_active_num)
        {
            plane.ActiveNumMsg dmsg = new plane.ActiveNumMsg();
            dmsg.need_active_num = (uint)need_active_num;
            Ctx.mInstance.mProxyPull_GB[6].Call("ReqGetActiveReward", dmsg);
        }

        public void notifyShareGameSuccess()
        {
            // The log line is written only when ENABLE_LOG is on; the notice is sent either way.
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log("DailyTaskData::notifyShareGameSuccess", LogTypeId.eLogShareRoute);
            }
            rpc.EmptyMsg dmsg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[6].Call("NotifyShareGameSuccess", dmsg);
        }
    }
}
