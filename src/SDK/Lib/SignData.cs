/*
 * Sends sign-in, login reward and share requests through the Sign proxy slot, each as a method
 * name with a new message. It keeps no state, and init and dispose do nothing.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 打卡
    /// </summary>
    public class SignData
    {
        public SignData()
        {
        }

        public void init()
        {

        }

        public void dispose()
        {
        }

        /// <summary>
        /// 日常签到打卡
        /// </summary>
        public void reqDaySignin()
        {
            // The empty message means the method name alone identifies the request.
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Sign].Call("ReqDaySignin", msg);
        }

        /// <summary>
        /// 请求领取用户累积登录奖励
        /// </summary>
        /// <param name="id"></param>
        public void reqReceiveCumulaReward(byte id)
        {
            // The byte id goes into the message id, which also takes the uint taskid in
            // ReqGetShareReward.
            plane.ReceiveCumulaRewardIdMsg msg = new plane.ReceiveCumulaRewardIdMsg();
            msg.id = id;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Sign].Call("ReqReceiveCumulaReward", msg);
        }

        /// <summary>
        /// 请求获取 7天奖励
        /// </summary>
        public void reqAcquireLoginSevenDayReward()
        {
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Sign].Call("ReqAcquireLoginSevenDayReward", msg);
        }

        /// <summary>
        /// 获取7日奖励信息
        /// </summary>
        public void reqViewLoginSevenDayReward()
        {
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Sign].Call("ReqViewLoginSevenDayReward", msg);
        }

        public void ReqShareData()
        {
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Sign].Call("ReqShareData", msg);
        }

        /// <summary>
        /// Reuses the cumulative-reward id message, with the task id in its id field, under a
        /// different method name.
        /// </summary>
        public void ReqGetShareReward(uint taskid)
        {
            plane.ReceiveCumulaRewardIdMsg msg = new plane.ReceiveCumulaRewardIdMsg();
            msg.id = taskid;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Sign].Call("ReqGetShareReward", msg);
        }

        public void aaa() { }
        public void bbb() { }
        public void ccc() { }
    }
}
