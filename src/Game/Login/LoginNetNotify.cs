/*
 * Handles the login side of the network layer. It owns eight command handlers and passes init,
 * init_GB and dispose on to them along with its own. It registers callbacks for login,
 * account-switch and heartbeat replies, and records each reply's outcome in shared context state.
 * Later room requests read that stored login result, plus the download and disconnect flags,
 * before calling the console proxy. It also picks a server address from a saved setting and
 * fetches rank data over HTTP in coroutines, reporting failures to Lua as messages.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using rpc;
using SDK.Lib;
using plane;

namespace Game.Login
{
    /// <summary>
    /// Network notify module for login that forwards its lifecycle calls to the command handlers it
    /// builds.
    /// </summary>
    public class LoginNetNotify : NetModuleDispHandle
    {
        private string ip = "192.168.93.187";

        private int port = 8002;

        /// <summary>
        /// Each handler below is created in the constructor, initialised in init, wired to the
        /// light server in init_GB and disposed in dispose.
        /// </summary>
        protected ObjectCmdHandle mObjectCmdHandle;

        protected SocialCmdHandle mSocialCmdHandle;

        protected TeamCmdHandle mTeamCmdHandle;

        protected SigninCmdHandle mSigninCmdHandle;

        protected DailyTaskCmdHandle mDailyTaskCmdHandle;

        protected ChatCmdHandle mChatCmdHandle;

        protected MailCmdHandle mMailCmdHandle;

        protected ActivityCmdHandle mActivityCmdHandle;

        public LoginNetNotify()
            : base()
        {
            // Handlers are created here rather than in init, so the fields are non-null before
            // init, init_GB or dispose forward to them.
            mObjectCmdHandle = new ObjectCmdHandle();
            mSocialCmdHandle = new SocialCmdHandle();
            mTeamCmdHandle = new TeamCmdHandle();
            mSigninCmdHandle = new SigninCmdHandle();
            mDailyTaskCmdHandle = new DailyTaskCmdHandle();
            mChatCmdHandle = new ChatCmdHandle();
            mMailCmdHandle = new MailCmdHandle();
            mActivityCmdHandle = new ActivityCmdHandle();
        }

        public override void init()
        {
            // The base setup runs first, then each handler in the same order the constructor made
            // them.
            base.init();

            mObjectCmdHandle.init();
            mSocialCmdHandle.init();
            mTeamCmdHandle.init();
            mSigninCmdHandle.init();
            mDailyTaskCmdHandle.init();
            mChatCmdHandle.init();
            mMailCmdHandle.init();
            mActivityCmdHandle.init();
        }

        public override void dispose()
        {
            // Handlers are disposed before the base, the reverse of init where the base goes
            // first.
            mObjectCmdHandle.dispose();
            mSocialCmdHandle.dispose();
            mTeamCmdHandle.dispose();
            mSigninCmdHandle.dispose();
            mDailyTaskCmdHandle.dispose();
            mChatCmdHandle.dispose();
            mMailCmdHandle.dispose();
            mActivityCmdHandle.dispose();

            base.dispose();
        }

        #region GiantBox

        /// <summary>
        /// Fetches the light-server service and creates the server and console pull proxies in the
        /// context's proxy array. It registers reply callbacks, installs the disconnect handler,
        /// then lets the game notify module and each command handler register on the same service.
        /// It must run before enterRoom or JoinRoom, which call through the console slot filled
        /// here.
        /// </summary>
        public void init_GB()
        {
            // GiantLightServer
            Ctx.mInstance.mLightServer_GB = GameBox.Framework.ServiceCenter.GetService<GameBox.Service.GiantLightServer.IGiantLightServer>();
            // The channel buffer size is set to 256 before any proxy is created on the service.
            Ctx.mInstance.mLightServer_GB.Channel.BufferSize = 256;

            // login.proto
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.SERVER] = Ctx.mInstance.mLightServer_GB.CreateProxy<rpc.ILogin>("rpc.Login", GameBox.Service.GiantLightServer.ServiceType.PULL);
            // Both login method names route to OnLogin, so a reply under either name takes the
            // same path.
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.SERVER].Register("Login", OnLogin);
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.SERVER].Register("Login_Giant", OnLogin);
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.SERVER].Register("SwitchAcc", OnSwitchAcc);
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.SERVER].Register("HeartBeat", OnHeartBeat);

            // The handler wraps the service and forwards disconnects to the context's net event
            // handle; storing it in the context keeps it reachable after this method returns.
            Giant.GiantLightServerHandler lServerHandler = new Giant.GiantLightServerHandler(Ctx.mInstance.mLightServer_GB);
            lServerHandler.OnDisconnectHandler = Ctx.mInstance.mNetEventHandle.OnDisconnect;
            Ctx.mInstance.mServerHandler_GB = lServerHandler;

            // plane.proto
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.IPlane>("plane.Plane", GameBox.Service.GiantLightServer.ServiceType.PULL);
            // Runs only after the console proxy is stored, so the game notify module finds it in
            // place.
            Ctx.mInstance.mGameModule.mGameNetNotify.init_GB();

            // 初始化NetHandle
            mObjectCmdHandle.init_GB();
            mSocialCmdHandle.init_GB();
            mTeamCmdHandle.init_GB();
            mSigninCmdHandle.init_GB();
            mDailyTaskCmdHandle.init_GB();
            mChatCmdHandle.init_GB();
            mMailCmdHandle.init_GB();
            mActivityCmdHandle.init_GB();
        }

        #endregion

        #region proto request, rpc

        /// <summary>
        /// Reply callback for both login names. On success (result NONE) it stores the short link,
        /// the full reply and the unlock flag, fires the login-result event, and clears the
        /// disconnect and stop-handling flags so enterRoom and net handling can go ahead. It then
        /// starts the ping timer and, when finish_guide is 0, turns on the beginner guide.
        /// </summary>
        public void OnLogin(string method, ProtoBuf.IExtensible obj)
        {
            LoginResponse resMsg = obj as LoginResponse;
            if (resMsg.result == rpc.LoginResponse.LoginResult.NONE)
            {
                Ctx.mInstance.mShareData.setShortLink(resMsg.short_url);
                Ctx.mInstance.mShareData.setLoginResult(resMsg);
                // The unlock flag is true only when is_purgatory_unlock equals exactly 1; any
                // other value, such as 2, gives false.
                Ctx.mInstance.mShareData.setIsUnlocked(1 == resMsg.is_purgatory_unlock);
                
                // Listeners are told only after the shared data is set, so they read the new
                // login.
                Ctx.mInstance.mGlobalDelegate.mLoginResultDispatch.dispatchEvent(null);

                Ctx.mInstance.mCommonData.setIsDisConnect(false);
                Ctx.mInstance.mNetCmdNotify.isStopNetHandle = false;

                Ctx.mInstance.mCommonData.startPingTimer();

                if (resMsg.finish_guide == 0)
                {
                    Ctx.mInstance.mBeginnerGuideSys.setIsEnableGuide(true, true);
                }
            }

            // Stored outside the success branch, so a failure code replaces any earlier NONE and
            // then blocks enterRoom and JoinRoom.
            Ctx.mInstance.mCommonData.setLoginResult(resMsg.result);

            if (MacroDef.ENABLE_LOG) Ctx.mInstance.mLogSys.log(string.Format("LoginNetNotify::OnLogin, result = {0}, short_url = {1}", resMsg.result.ToString(), resMsg.short_url), LogTypeId.eLogReconnection);
        }

        /**
         * 函数清理相关数据
         */
        void switchAccClear()
        {
            // Resets per-account state before the new account is stored: Lua first, then chat and
            // mail managers with their new-message flags and panels, then game data.
            Ctx.mInstance.mLuaSystem.OnSwitchAcc();

            // 清理聊天数据
            Ctx.mInstance.mChatUserManger.dispose();
            Ctx.mInstance.mShareData.isGetNewMsg = false;
            Ctx.mInstance.mUiMgr.exitForm(UIFormId.eUIChatPanel, true);

            // 清理邮件数据
            Ctx.mInstance.mMailManager.dispose();
            // Both the shared flag and the manager's own flags are cleared, so no unread-mail
            // marker from the old account remains.
            Ctx.mInstance.mShareData.isGetNewMail = false;
            Ctx.mInstance.mMailManager.isGetNewMail = false;
            Ctx.mInstance.mMailManager.isHaveUnReadMail = false;
            Ctx.mInstance.mUiMgr.exitForm(UIFormId.eUIMailPanel, true);

            // 清理游戏数据
            Ctx.mInstance.ClearGameData();
        }

        /**
         * 切换账号返回
         */
        public void OnSwitchAcc(string method, ProtoBuf.IExtensible obj)
        {
            // Account-switch reply; its uint result is compared with the login enum's NONE, and on
            // success the old account's data is cleared before the new one is stored.
            SwitchAccResponse resMsg = obj as SwitchAccResponse;
            if (resMsg.result == (uint)rpc.LoginResponse.LoginResult.NONE)
            {
                switchAccClear();

                Ctx.mInstance.mShareData.setShortLink(resMsg.short_url);

                // A LoginResponse is built from the switch reply so shared data holds the same
                // type whichever path logged in; fields not copied here, such as finish_guide, are
                // not taken from the switch reply.
                rpc.LoginResponse loginRes = new rpc.LoginResponse();
                loginRes.account = resMsg.account;
                loginRes.header_imgid = resMsg.header_imgid;
                loginRes.header_imgurl = resMsg.header_imgurl;
                loginRes.level = resMsg.level;
                // The uint result is cast through int to the login enum, so codes map by numeric
                // value.
                loginRes.result = (rpc.LoginResponse.LoginResult)((int)resMsg.result);
                loginRes.short_url = resMsg.short_url;
                loginRes.uid = resMsg.uid;
                Ctx.mInstance.mShareData.setLoginResult(loginRes);
                Ctx.mInstance.mShareData.setIsUnlocked(1 == resMsg.is_purgatory_unlock);

                // Unlike OnLogin, this path neither starts the ping timer nor touches the beginner
                // guide.
                Ctx.mInstance.mGlobalDelegate.mLoginResultDispatch.dispatchEvent(null);

                Ctx.mInstance.mCommonData.setIsDisConnect(false);
                Ctx.mInstance.mNetCmdNotify.isStopNetHandle = false;
            }
            // As in OnLogin, the result is stored even on failure, so enterRoom can report it
            // later.
            Ctx.mInstance.mCommonData.setLoginResult((rpc.LoginResponse.LoginResult)((int)resMsg.result));

            if (MacroDef.ENABLE_LOG) Ctx.mInstance.mLogSys.log(string.Format("LoginNetNotify::OnSwitchAcc, result = {0}, short_url = {1}", resMsg.result.ToString(), resMsg.short_url), LogTypeId.eLogReconnection);
        }

        /**
         * 心跳返回 当前时间
         */
        public void OnHeartBeat(string method, ProtoBuf.IExtensible obj)
        {
            HeartBeatMsg Msg = obj as HeartBeatMsg;
        }

        #endregion

        #region 其他业务

        /// <summary>
        /// When a ServerAddr setting exists, marks download as done; for values 1 or 2 it writes a
        /// matching ip and port 8002 into settings, and any other value leaves them as they were.
        /// With no ServerAddr the download flag is false, which makes enterRoom refuse to proceed.
        /// </summary>
        public void setServerIP()
        {
            if (Ctx.mInstance.mSystemSetting.hasKey("ServerAddr"))
            {
                Ctx.mInstance.mCommonData.setIsDownload(true);

                if (Ctx.mInstance.mSystemSetting.getInt("ServerAddr") == 1)
                {
                    Ctx.mInstance.mSystemSetting.setString("ip", "192.168.92.3");       // 排行榜连接
                    Ctx.mInstance.mSystemSetting.setInt("port", 8002);
                }
                else if (Ctx.mInstance.mSystemSetting.getInt("ServerAddr") == 2)
                {
                    Ctx.mInstance.mSystemSetting.setString("ip", "192.168.92.104");
                    Ctx.mInstance.mSystemSetting.setInt("port", 8002);
                }
            }
            else
            {
                Ctx.mInstance.mCommonData.setIsDownload(false);
            }
        }

        /**
         * 获取排行榜数据
         * PC 调用PHP的GET获取数据，手机调用PHP的POST获取数据
         */
        public void getHttpHistoryRank()
        {
            // POST is used on mobile builds and GET elsewhere; both end in the same reply
            // handling.
            if (MacroDef.MOBILE_PLATFORM)
            {
                getHttpPostHistorySort();
            }
            else
            {
                getHttpGetHistorySort();
            }
        }

        /**
         * 调用PHP的GET获取历史排行榜数据 PC
         */
        void getHttpGetHistorySort()
        {
            // The rank URL comes from the "rankUrl" setting when a run sets one.
            Ctx.mInstance.mCoroutineMgr.StartCoroutine(GET(Ctx.mInstance.mSystemSetting.hasKey("rankUrl") ? Ctx.mInstance.mSystemSetting.getString("rankUrl") : "http://192.168.93.187/index.php"));
        }

        /// <summary>
        /// Coroutine that yields until the request finishes. A transport error or an empty body
        /// sends a message to Lua; otherwise form 10004 is opened and the body is parsed as rank
        /// JSON.
        /// </summary>
        IEnumerator GET(string url)
        {
            WWW www = new WWW(url);
            yield return www;

            if (www.error != null)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "数据处理繁忙，请稍后再试！ o-o" });
            }
            else if (string.IsNullOrEmpty(www.text))
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "排行榜数据为空，请稍后再试！ o-o" });
            }
            else
            {
                Ctx.mInstance.mLuaSystem.openForm(10004);
                UtilLogic.parseJsonRank(www.text);
            }
        }

        /**
         * 调用PHP的POST获取历史排行榜数据 MOBILE
         */
        void getHttpPostHistorySort()
        {
            // Without an openid there is nothing to post, so no request is made and no message is
            // shown.
            if (Ctx.mInstance.mCommonData.getOpenid() == null)
            {
                return;
            }

            // The openid is the only form field sent.
            MDictionary<string, string> post = new MDictionary<string, string>();
            post.Add("openid", Ctx.mInstance.mCommonData.getOpenid());

            // The target is the configured download base URL with /index.php appended.
            Ctx.mInstance.mCoroutineMgr.StartCoroutine(POST(Ctx.mInstance.mConfig.mDownloadCommonURL + "/index.php", post));
        }

        /// <summary>
        /// Copies every pair from the dictionary into a form, posts it, and handles the reply the
        /// same way as GET.
        /// </summary>
        IEnumerator POST(string url, MDictionary<string, string> post)
        {
            WWWForm form = new WWWForm();

            Dictionary<string, string> lDataList = post.getData();
            foreach (KeyValuePair<string, string> pair in lDataList)
            {
                form.AddField(pair.Key, pair.Value);
            }

            // Passing a form to the request makes it a POST.
            WWW www = new WWW(url, form);
            yield return www;

            if (www.error != null)
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "数据处理繁忙，请稍后再试！ o-o" });
            }
            else if (string.IsNullOrEmpty(www.text))
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "排行榜数据为空，请稍后再试！ o-o" });
            }
            else
            {
                Ctx.mInstance.mLuaSystem.openForm(10004);
                UtilLogic.parseJsonRank(www.text);
            }
        }

        /**
         * GiantMobileService Login 
         */
        public void loginGiant()
        {
            // Mobile builds log in through the mobile service object held in shared data; other
            // builds call the shared data's own login.
            if (MacroDef.MOBILE_PLATFORM)
            {
                if (MacroDef.ENABLE_LOG) Ctx.mInstance.mLogSys.log("LoginNetNotify::loginGiant, start", LogTypeId.eLogReconnection);

                Ctx.mInstance.mShareData.GAMobileService.Login("1", "1");
            }
            else
            {
                Ctx.mInstance.mShareData.login();
            }
        }

        /**
         * GiantMobileService EnterUserCenter
         */
        public void enterUserCenter()
        {
            if (MacroDef.MOBILE_PLATFORM)
            {
                // The mobile login flag is cleared after the user center opens, so the earlier
                // login no longer counts as succeeded.
                Ctx.mInstance.mShareData.GAMobileService.EnterUserCenter();
                Ctx.mInstance.mShareData.isGAMobileLoginSucceed = false;
            }

            // An HTTP event log with code 5 is sent on every platform, not only mobile.
            UtilMsg.sendHttpEventLog(5);
        }

        /* 连续两次enterRoom停顿 s */
        static double lastUpdateTime = 0;

        /**
         * 进入房间
         */
        public void enterRoom(uint gametype)
        {
            // Throttle shared by all instances because lastUpdateTime is static: a call less than
            // 3 seconds after the last accepted one returns silently. For example, if a call was
            // accepted at 100.0, one at 102.5 gives 2.5 and is dropped, while one at 103.0 gives
            // 3.0 and goes on. The first call passes because lastUpdateTime starts at 0.
            double elaspsedSec = UtilApi.getFloatUTCSec() - lastUpdateTime;
            if (elaspsedSec < 3)
                return;

            // The time is recorded before the state checks, so a call that then fails still starts
            // a new 3-second window.
            lastUpdateTime = UtilApi.getFloatUTCSec();
            if (MacroDef.ENABLE_LOG) Ctx.mInstance.mLogSys.log("LoginNetNotify::enterRoom, start", LogTypeId.eLogReconnection);

            // Refuses when download is not marked done or the link is down; only the disconnected
            // case also retries login.
            if (!Ctx.mInstance.mCommonData.getIsDownload() || Ctx.mInstance.mCommonData.getIsDisConnect())
            {
                if (MacroDef.ENABLE_LOG) Ctx.mInstance.mLogSys.log(string.Format("LoginNetNotify::enterRoom, error, getIsDownload = {0}, getIsDisConnect = {1}", Ctx.mInstance.mCommonData.getIsDownload().ToString(), Ctx.mInstance.mCommonData.getIsDisConnect().ToString()), LogTypeId.eLogReconnection);

                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "登录失败，请检查网路连接，或重新打开游戏 o-o" });
                if (Ctx.mInstance.mCommonData.getIsDisConnect())
                {
                    Ctx.mInstance.mShareData.login(); // 掉线后尝试重连
                }
            }
            else
            {
                if (!Ctx.mInstance.mCommonData.getIsDisConnect())
                {
                    if (MacroDef.ENABLE_LOG) Ctx.mInstance.mLogSys.log(string.Format("LoginNetNotify::enterRoom, getLoginResult = {0}", Ctx.mInstance.mCommonData.getLoginResult()), LogTypeId.eLogReconnection);

                    // Only a stored NONE result sends EnterRoom on the console proxy, with
                    // gametype as the mode.
                    if (Ctx.mInstance.mCommonData.getLoginResult() == rpc.LoginResponse.LoginResult.NONE)
                    {
                        EnterRoomMsg req = new EnterRoomMsg();
                        req.nickname = "123456";
                        req.mode = gametype;
                        Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE].Call("EnterRoom", req);
                    }
                    else
                    {
                        // Three failure codes each get a message; any other code ends here with no
                        // feedback.
                        switch (Ctx.mInstance.mCommonData.getLoginResult())
                        {
                            case rpc.LoginResponse.LoginResult.ERR_MULTI_LOGIN:
                                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "该账号已经被其他玩家登陆!" });
                                break;
                            case rpc.LoginResponse.LoginResult.ERR_SERVER_FULL:
                                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "服务器满员!" });
                                break;
                            case rpc.LoginResponse.LoginResult.ERR_VERIFY_FAIL:
                                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { "密码错误!" });
                                break;
                        }
                    }
                }
            }
        }

        /**
         * plane.proto 加入好友房间
         */
        public void JoinRoom(uint uid, string my_nickname)
        {
            // Sends JoinRoom on the console proxy only after a successful login, otherwise returns
            // silently; unlike enterRoom it has no throttle and no download or disconnect check.
            if (Ctx.mInstance.mCommonData.getLoginResult() == rpc.LoginResponse.LoginResult.NONE)
            {
                JoinRoomMsg req = new JoinRoomMsg();
                req.uid = uid;
                req.nickname = my_nickname;
                Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE].Call("JoinRoom", req);
            }
        }

        #endregion
    }
}
