/*
 * Handles two server messages, the server time reply and the server restart notice; each handler
 * only writes a log line, under the common and the reconnection log types.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 服务器时间相关的消息（Ctx.mTimerMsgHandle）
    /// </summary>
    public class TimerMsgHandle
    {
        // 服务器返回时间
        public void receiveMsg7f(IDispatchObject dispObj, uint uniqueId)
        {
            Ctx.mInstance.mLogSys.log("TimerMsgHandle::receiveMsg7f, server timer", LogTypeId.eLogCommon);
        }

        // 服务器重启
        public void receiveMsg8f(IDispatchObject dispObj, uint uniqueId)
        {
            Ctx.mInstance.mLogSys.log("TimerMsgHandle::receiveMsg8f, server restart", LogTypeId.eLogReconnection);
        }
    }
}
