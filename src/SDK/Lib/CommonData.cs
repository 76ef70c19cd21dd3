/*
 * Shared client state set by other parts of the program: sign-in data, connection and loading
 * flags, and a ping measurement. The constructor sets up a repeating timer. Its callback sends
 * Ping over the team proxy when that proxy exists and the light server is connected, and records
 * the send time. GetPingResponse then turns the time since that send into mPingTime. retHeartBeat
 * answers a server heartbeat over the same proxy.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 公共数据：登录帐号、连接状态、加载状态、心跳和 ping
    /// </summary>
    public class CommonData
    {
        public bool isChangeCoord;
        public bool isSendBallAngle;
        /// <summary>
        /// Starts as an empty array, not null.
        /// </summary>
        public uint[] playerIdArray = new uint[0];

        protected bool mIsMoveToCenter;
        protected bool mIsSendLogC2S;
        protected string mEntity;
        protected string mSign;
        protected string mOpenid;
        protected string mPreOpenid;
        protected string mAccount;
        protected bool mIsRelogin;
        protected rpc.LoginResponse.LoginResult mLoginResult;
        protected bool mIsDisConnect;
        protected bool mIsDownload;
        protected bool mIsGameModuleLoaded;
        protected bool mIsGameBoxLoaded;
        protected bool mIsResourceLoaded;

        protected TimerItemBase mPingTimer;
        protected double mPingSendTime;     // 毫秒
        public double mPingTime;            // 最近一次 ping 的往返毫秒数

        public CommonData()
        {
            mPingTimer = new TimerItemBase();
            // Fires again and again with an interval of 5 until stopped.
            mPingTimer.mInternal = 5;
            mPingTimer.mIsInfineLoop = true;
            mPingTimer.setFuncObject(onPingTimer);
        }

        public void setIsMoveToCenter(bool value) { mIsMoveToCenter = value; }
        public void setIsSendLogC2S(bool value) { mIsSendLogC2S = value; }

        public MoveCacheItem getFromMoveCacheQueue()
        {
            // Always returns a new item; no queue is kept here.
            return new MoveCacheItem();
        }

        public void setEntity(string value) { mEntity = value; }
        public string getEntity() { return mEntity; }
        public void setSign(string value) { mSign = value; }
        public string getSign() { return mSign; }
        public void setAccount(string value) { mAccount = value; }

        // 记住上一个 openid，用来判断是否换了帐号
        public void setOpenid(string value)
        {
            // Keeping the previous id lets isOpenIdChanged compare the two.
            mPreOpenid = mOpenid;
            mOpenid = value;
        }

        public string getOpenid() { return mOpenid; }
        /// <summary>
        /// The first setOpenid with a non-null id makes this true, since the previous id is still
        /// null; setting "a" twice in a row makes it false.
        /// </summary>
        public bool isOpenIdChanged() { return mPreOpenid != mOpenid; }

        public void setIsRelogin(bool value) { mIsRelogin = value; }
        public bool getIsRelogin() { return mIsRelogin; }
        public void setLoginResult(rpc.LoginResponse.LoginResult value) { mLoginResult = value; }
        public rpc.LoginResponse.LoginResult getLoginResult() { return mLoginResult; }
        public void setIsDisConnect(bool value) { mIsDisConnect = value; }
        public bool getIsDisConnect() { return mIsDisConnect; }
        public void setIsDownload(bool value) { mIsDownload = value; }
        public bool getIsDownload() { return mIsDownload; }
        public void setIsGameModuleLoaded(bool value) { mIsGameModuleLoaded = value; }
        public bool getIsGameModuleLoaded() { return mIsGameModuleLoaded; }
        public void setGameBoxLoaded(bool value) { mIsGameBoxLoaded = value; }
        public bool isGameBoxLoaded() { return mIsGameBoxLoaded; }
        public void setResourceLoaded(bool value) { mIsResourceLoaded = value; }
        public bool isResourceLoaded() { return mIsResourceLoaded; }

        // 登录成功后每隔 mInternal 秒 ping 一次服务器
        public void startPingTimer()
        {
            // Stopping and resetting first means a repeated call restarts the timer.
            mPingTimer.stopTimer();
            mPingTimer.reset();
            mPingTimer.startTimer();
        }

        public void stopGameTimer()
        {
            mPingTimer.stopTimer();
        }

        protected void onPingTimer(TimerItemBase timer, uint eventId)
        {
            // The ping is skipped while the team proxy is missing or the light server is
            // disconnected, but the timer keeps running.
            if (Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team] != null && Ctx.mInstance.mLightServer_GB.Connected)
            {
                // The send time is overwritten on each send, so a Pong for an older Ping is
                // measured from the newest send.
                mPingSendTime = UtilApi.getFloatUTCMilliseconds();
                Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Call("Ping", new rpc.EmptyMsg());
            }
        }

        // 服务器的 Pong
        public void GetPingResponse()
        {
            // For example, a send at 1000 ms and a reply at 1085 ms give mPingTime 85.
            mPingTime = UtilApi.getFloatUTCMilliseconds() - mPingSendTime;
        }

        // 服务器的心跳，回应它
        public void retHeartBeat()
        {
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Team].Call("HeartBeatResponse", new rpc.EmptyMsg());
        }
    }
}
