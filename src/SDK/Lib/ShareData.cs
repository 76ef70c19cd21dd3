/*
 * Holds shared client state and drives the login and hall flow for the game's C# side, reached
 * through Ctx.mInstance.mShareData. Login goes through login or relogin. Each either calls
 * _doLogin at once or connects via _connectedToServer and leaves _doLogin as the connect handler;
 * _doLogin sends a Login request keyed by a uuid saved in settings. On mobile, GaMobileInit hooks
 * _OnResult to the IGiantMobile service, and its Login result stores the signed entity string in
 * mCommonData and then starts login or swtichAcc. The rest are small accessors, sound, effect and
 * plane-asset helpers, and a capped in-memory log buffer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using rpc;
using plane;
using GameBox.Framework;
using GameBox.Service.GASDK;
using GameBox.Service.UMShare;

namespace SDK.Lib
{
    public class ShareData
    {
        #region Public
        public string mTmpStr = string.Empty;
        /// <summary>
        /// 缓存发送请求包的ByteArray.
        /// </summary>
        public MByteBuffer mTmpBA;
        /// <summary>
        /// 公告？
        /// </summary>
        public int noticeTimes = 0;
        public int noticeId = 0;
        public string noticeMsg = string.Empty;
        /// <summary>
        /// Cleared to 0 by notifyBackHall, as are top2_id and top3_id; the arrow flag, position and
        /// rotation fields beside each id are left as they are.
        /// </summary>
        public uint top1_id;
        public bool isTop1ShowArrow;
        public Vector2 top1_arrow_pos;
        public Quaternion top1_arrow_rotation;
        public uint top2_id;
        public bool isTop2ShowArrow;
        public Vector2 top2_arrow_pos;
        public Quaternion top2_arrow_rotation;
        public uint top3_id;
        public bool isTop3ShowArrow;
        public Vector2 top3_arrow_pos;
        public Quaternion top3_arrow_rotation;

        /// <summary>
        /// 前三的位置
        /// </summary>
        public Vector2[] topx_pos = new Vector2[4];

        /// <summary>
        /// Held only for getLoginResult and setLoginResult; nothing else in this class reads it.
        /// </summary>
        private LoginResponse mLoginResult;
        //发球CD
        private uint shotcd;
        //是否解除锁定
        private bool isUnlocked;
        //是否解除锁定组队游戏
        private bool isUnlockedTeamGame;

        private uint gamemode;
        private uint myteamid;

        private bool isVoiceCompleted;

        public bool isInGameing;
        public bool isGetNewMsg;
        public bool isGetNewMail;

        private String short_link = string.Empty;

        /// <summary>
        /// A single manager per ShareData, so playUIEffect and stopUIEffect always act on the same
        /// effect manager instance.
        /// </summary>
        private UI3DEffectMgr uieffectmgr = new UI3DEffectMgr();
        /// <summary>
        /// Recomputed from settings on every getEffectState call; the constructor only gives it a
        /// starting value of false.
        /// </summary>
        private bool isCloseHighLevelShow;
        private uint usingEffectId;//当前穿着的特效

        /// <summary>
        /// Stays null unless GaMobileInit runs on a mobile platform and ServiceCenter returns a
        /// service; GAMobileEvent checks for null before using it.
        /// </summary>
        public IGiantMobile GAMobileService;
        /// <summary>
        /// These three flags are only ever set to true, by GaMobileInitOK and _OnResult, and are
        /// never cleared within this class.
        /// </summary>
        public bool isGAMobileInitSucceed = false;
        public bool isGAMobileLoginSucceed = false;
        public bool isGAMobileLogoutSucceed = false;
        /// <summary>
        /// Last openid seen from the mobile login; _OnResult compares the new openid against it and
        /// only on a difference updates it and sets isGAMobileLoginSucceed.
        /// </summary>
        public string GAMobileOpenid = string.Empty;
        #endregion

        #region DLL_API
        public ShareData()
        {
            isCloseHighLevelShow = false;
        }
        /// <summary>
        /// Backing buffer for addTmpLog, getTmpLog and clearTmpLog.
        /// </summary>
        protected string mTmpLogStr = string.Empty;

        /// <summary>
        /// Only sets up the mobile service; off mobile GaMobileInit does nothing, so init has no
        /// effect there.
        /// </summary>
        public void init()
        {
            GaMobileInit();
        }
        public void dispose()
        {
        }

        /// <summary>
        /// 向后台发送GM指令
        /// </summary>
        /// <param name="cmd"></param>
        public void sendGMcmd(string cmd)
        {
            // The command text goes unchanged into a GMCmd and is sent as a RunGMCmd call on the
            // CONSOLE proxy.
            GMCmd pData = new GMCmd();
            pData.cmd = cmd;
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE].Call("RunGMCmd", pData);
        }

        public void BackHall()
        {
            //发送回大厅请求
            EmptyMsg pBackHallMsg = new EmptyMsg();
            // Only sends the request to the server; the local teardown for returning to the hall
            // is in notifyBackHall.
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE].Call("BackHall", pBackHallMsg);
        }

        public void ReconnectEnterRoom()
        {
            //发送断线重连请求
            EmptyMsg pReconnect2RoomMsg = new EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE].Call("ReconnectEnterRoom", pReconnect2RoomMsg);
        }

        /// <summary>
        /// Local side of returning to the hall: closes the joystick and forward-force forms, stops
        /// the battle music and the game and camera timers, and clears the top-three ids before
        /// telling Lua to switch, then leaves the voice channel.
        /// </summary>
        public void notifyBackHall()
        {
            Ctx.mInstance.mUiMgr.exitForm(UIFormId.eUIJoyStick);
            Ctx.mInstance.mUiMgr.exitForm(UIFormId.eUIForwardForce);
            Ctx.mInstance.mSoundMgr.stop((uint)ESoundType.SoundBackGround, "Sound/Music/Battle.mp3");
            Ctx.mInstance.mCommonData.stopGameTimer();
            Ctx.mInstance.mCameraData.stopCameraTimer();

            Ctx.mInstance.mShareData.top1_id = 0;
            Ctx.mInstance.mShareData.top2_id = 0;
            Ctx.mInstance.mShareData.top3_id = 0;

            //切换到大厅
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("NotifyBackHall", null);
            // The voice manager may be absent, so it is checked before quitting voice.
            if (Ctx.mInstance.mGaintVoiceMgr != null)
            {
                Ctx.mInstance.mGaintVoiceMgr.QuitGiantVoice();
            }
        }

        /// <summary>
        /// 进入登录流程
        /// </summary>
        public void login()
        {
            if (MacroDef.ENABLE_LOG)
            {
                if (Ctx.mInstance.mLightServer_GB == null)
                {
                    Ctx.mInstance.mLogSys.log("ShareData::login, start, null", LogTypeId.eLogReconnection);
                }
                else
                {
                    Ctx.mInstance.mLogSys.log(
                        string.Format("ShareData::login, start, not null, Connected = {0}",
                        Ctx.mInstance.mLightServer_GB.Connected), LogTypeId.eLogReconnection);
                }
            }

            // When already connected the Login request goes out at once; otherwise _doLogin runs
            // later as the connect handler.
            if (Ctx.mInstance.mLightServer_GB.Connected)
            {
                _doLogin();
            }
            else
            {
                _connectedToServer(_doLogin);
            }
        }

        /// <summary>
        /// Sends SwitchAcc on the SERVER proxy with an entity string and sign; on mobile these come
        /// from mCommonData, where _OnResult stores them before it calls this method.
        /// </summary>
        public void swtichAcc()
        {
            if (MacroDef.MOBILE_PLATFORM)
            {
                SwitchAccMsg pData = new SwitchAccMsg();
                pData.entities_str = Ctx.mInstance.mCommonData.getEntity();
                pData.sign = Ctx.mInstance.mCommonData.getSign();
                Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.SERVER].Call("SwitchAcc", pData);
            }
            else
            {
                // Off mobile a fixed entity string and sign are sent, so this path does not depend
                // on the mobile SDK having logged in.
                SwitchAccMsg pData = new SwitchAccMsg();
                //fake a account for pc login.
                pData.entities_str = "account=test_account&account_type=0&openid=1-0000000000&time=1507531105&type=0";
                pData.sign = "YOUR_TEST_SIGN";
                Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.SERVER].Call("SwitchAcc", pData);
            }
        }

        /// <summary>
        /// 断线重连
        /// </summary>
        public void relogin()
        {
            // Same decision as login, without the log lines: log in directly if connected, else
            // connect first and log in from the connect handler.
            if (Ctx.mInstance.mLightServer_GB.Connected)
            {
                _doLogin();
            }
            else
            {
                _connectedToServer(_doLogin);
            }
        }

        #region PrivateTools
        /// <summary>
        /// Reads ip and port from the system settings and starts the connection, then sets
        /// onConnected as the handler's connect callback; with the default null no follow-up call
        /// is registered.
        /// </summary>
        private void _connectedToServer(System.Action onConnected = null)
        {
            String ip = Ctx.mInstance.mSystemSetting.getString("ip");
            int port = Ctx.mInstance.mSystemSetting.getInt("port");
            Ctx.mInstance.mLightServer_GB.Connect(ip, port, Ctx.mInstance.mServerHandler_GB);
            Ctx.mInstance.mServerHandler_GB.OnConnectHandler = onConnected;
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(
                    string.Format("ShareData::_connectedToServer, ip = {0}, port = {1}", ip, port),
                    LogTypeId.eLogReconnection);
                Ctx.mInstance.mLogSys.log(
                    string.Format("ShareData::_connectedToServer, ip = {0}, port = {1}", ip, port),
                    LogTypeId.eLogAppBin);
            }
        }

        /// <summary>
        /// 登录帐号
        /// </summary>
        private void _doLogin()
        {
            //发送登录请求到服务器
            UtilMsg.sendHttpEventLog(2);
            // The uuid acts as the account name; the first time none is stored, a new guid is
            // generated and saved, so later logins and reconnects reuse the same account.
            string uuid_str =string.Empty;
            uuid_str=Ctx.mInstance.mSystemSetting.getString("uuid");
            if (String.IsNullOrEmpty(uuid_str))
            {
                uuid_str = UtilApi.genGuid();
                Ctx.mInstance.mSystemSetting.setString("uuid", uuid_str);
            }
            

            // The request carries the uuid as account and a fixed password; the log line below
            // prints these two under the labels entities_str and sign.
            LoginRequest pLogin = new LoginRequest();
            pLogin.account = uuid_str;
            pLogin.password = "1111111";
            Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.SERVER].Call("Login", pLogin);
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(
                    string.Format("ShareData::_doLogin, entities_str = {0}, sign = {1}", pLogin.account, pLogin.password),
                    LogTypeId.eLogReconnection);
            }

        }
		#endregion PrivateTools


        public LoginResponse getLoginResult()
        {
            return mLoginResult;
        }
        public void setLoginResult(LoginResponse value)
        {
            mLoginResult = value;
        }
        public String getShortLink()
        {
            return short_link;
        }

        public void setShortLink(String value)
        {
            short_link = value;
        }

        public uint getShotCD()
        {
            return shotcd;
        }

        /// <summary>
        /// Chooses a sound name from the code passed in and plays it: 0 to 8 each map to a name,
        /// anything else keeps the default, so 2 plays Ball_Serve and 9 plays UI_Click_Default.
        /// </summary>
        public void setShotCD(uint value)
        {
            string sound_id = "UI_Click_Default";
            switch (value)
            {
                case 0:  //默认音效
                    sound_id = "UI_Click_Default";
                    break;
                case 1:  //倒计时
                    sound_id = "UI_Event_CountDown";
                    break;
                case 2: //发球
                    sound_id = "Ball_Serve";
                    break;
                case 3: //接球
                    sound_id = "Ball_Catch";
                    break;
                case 4: //撞击墙壁
                    sound_id = "Ball_Impact_Wall";
                    break;
                case 5: //打碎球--打碎小砖块
                    sound_id = "Block_Break_Small";
                    break;
                case 6: //打碎球--打碎中砖块
                    sound_id = "Block_Break_Medium";
                    break;
                case 7: //打碎球--打碎大砖块
                    sound_id = "Block_Break_Large";
                    break;
                case 8: //导航按钮、主菜单按钮点击
                    sound_id = "UI_Click_Entry";
                    break;
            }

            AudioStudio.AudioCtrl.PlaySound(sound_id);
        }

        public String getTmpLog()
        {
            return mTmpLogStr;
        }
        /// <summary>
        /// Appends the message plus a CRLF line break; once the buffer is already over 1024 * 1024
        /// = 1,048,576 characters it is emptied first, so its size stays near that cap.
        /// </summary>
        public void addTmpLog(String message)
        {
            // Checked before appending: a buffer of 1,048,577 characters is cleared and then holds
            // only the new message.
            if (mTmpLogStr.Length > 1024 * 1024)
            {
                mTmpLogStr = string.Empty;
            }
            mTmpLogStr += message;
            mTmpLogStr += "\r\n";
        }
        public void clearTmpLog()
        {
            mTmpLogStr = string.Empty;
        }

        public void setIsUnlocked(bool value)
        {
            isUnlocked = value;
        }

        public bool getIsUnlocked()
        {
            return isUnlocked;
        }

        /// <summary>
        /// Plays the default click through setShotCD(0) first. If isSendBallAngle is false nothing
        /// else happens; otherwise the hero moves along (-1, 0) when value is true and along (1, 0)
        /// when it is false.
        /// </summary>
        public void setIsUnlockedTeamGame(bool value)
        {
            //第一次解锁发球时，直接发球
            setShotCD(0);
            if (Ctx.mInstance.mCommonData.isSendBallAngle == false)
            {
                return;
            }
            if (value == true)
            {
                Ctx.mInstance.mPlayerData.mHeroData.moveForwardByOrient(new Vector2(-1, 0));
            }
            else {
                Ctx.mInstance.mPlayerData.mHeroData.moveForwardByOrient(new Vector2(1, 0));
            }
            
        }

        /// <summary>
        /// Not a plain getter: when isSendBallAngle is false it returns false with no other effect;
        /// otherwise it stops the hero, turns off its move-command sending and returns true.
        /// </summary>
        public bool getIsUnlockedTeamGame()
        {
            if (Ctx.mInstance.mCommonData.isSendBallAngle == false)
            {
                return false;
            }
            Ctx.mInstance.mPlayerData.mHeroData.stopMove();
            Ctx.mInstance.mPlayerData.mHeroData.setIsSendMoveCmd(false);
            return true;
        }

        public void setGameMode(uint value)
        {
            gamemode = value;
        }

        public uint getGameMode()
        {
            return gamemode;
        }

        public void setTeamId(uint value)
        {
            myteamid = value;
        }

        public uint getTeamId()
        {
            return myteamid;
        }

        public void setIsVoiceCompleted(bool value)
        {
            isVoiceCompleted = value;
        }

        public bool getIsVoiceCompleted()
        {
            return isVoiceCompleted;
        }

        /// <summary>
        /// 获取屏幕宽/2
        /// </summary>
        public float getHalfWidthOfScreen()
        {
            // Half the width of the first canvas in canvas units, e.g. a canvas 1920 wide gives
            // 960.
            return Ctx.mInstance.mUiMgr.getCanvasSize(UICanvasId.eFirstCanvas).x / 2f;
        }

        /// <summary>
        /// 获取屏幕高/2
        /// </summary>
        public float getHalfHeightOfScreen()
        {
            return Ctx.mInstance.mUiMgr.getCanvasSize(UICanvasId.eFirstCanvas).y / 2f;
        }

        public bool getIsChatDlgOpened()
        {
            return Ctx.mInstance.mChatUserManger.getIsOpenChatDlg();
        }

        public bool getIsMailDlgOpened()
        {
            return Ctx.mInstance.mMailManager.getIsOpenMailDlg();
        }

        public void luaLog2File(string msg)
        {
            UtilApi.printTimeInfoLogInFile(msg);
        }

        /// <summary>
        /// Returns the PathInfo for a plane index, building it from the scene_plane config on the
        /// first request and caching it in planeAssertMap, so later calls for the same index get
        /// the same object.
        /// </summary>
        public PathInfo getPlanePathAndImage(uint index)
        {
            PathInfo result = null;
            _scene_client_._plane_ config = ExcelManager.scene_plane[index];
            if (Ctx.mInstance.mPlayerData.mAssertPathData.planeAssertMap.ContainsKey(index))
            {
                result = Ctx.mInstance.mPlayerData.mAssertPathData.planeAssertMap.value(index);
            }
            else
            {
                // The atlas asset path wraps the directory part as Atlas/{0}.asset, e.g. a
                // path_str of ui/plane gives Atlas/ui/plane.asset; image and shadow names are
                // taken without extension.
                string path_str = UtilPath.getFilePathNoName(config.Path);
                string pathfile_str = string.Format("Atlas/{0}.asset", path_str);
                string pic_str = UtilPath.getFileNameNoExt(config.Path);
                string shadow_str = UtilPath.getFileNameNoExt(config.Shadow);
                PathInfo path = new PathInfo(pathfile_str, pic_str, shadow_str);
                Ctx.mInstance.mPlayerData.mAssertPathData.planeAssertMap.add(index, path);
                result = path;
            }

            return result;
        }

        public void setUsingEffectId(uint value)
        {
            usingEffectId = value;
        }

        public uint getUsingEffectId()
        {
            return usingEffectId;
        }

        //获取低配设备
        public bool getEffectState()
        {
            // Returns true, meaning high-level effects are off, only when the EffectModel setting
            // exists and equals 0; a missing key or any other value gives false.
            if (Ctx.mInstance.mSystemSetting.hasKey("EffectModel"))
            {
                if (Ctx.mInstance.mSystemSetting.getInt("EffectModel") == 0)//低配模式，默认设置
                {
                    isCloseHighLevelShow = true;
                }
                else
                {
                    isCloseHighLevelShow = false;
                }
            }
            else
            {
                isCloseHighLevelShow = false;
            }
            return isCloseHighLevelShow;
        }

        /// <summary>
        /// With a null rawgo the image and camera binding is skipped, and the effect plays with
        /// whatever binding the manager already holds.
        /// </summary>
        public void playUIEffect(GameObject rawgo, int effectid)
        {
            if (null != rawgo)
            {
                uieffectmgr.setRawImageAndCamera(rawgo, effectid);
            }
            uieffectmgr.playUIEffect(effectid);
        }

        public void stopUIEffect()
        {
            uieffectmgr.stopUIEffect();
        }

        /// <summary>
        /// Only acts while mCommonData reports a login result of NONE; it then sends EnterRoom on
        /// the CONSOLE proxy with a fixed nickname and mode 0.
        /// </summary>
        public void openAskUrl()
        {
            if (Ctx.mInstance.mCommonData.getLoginResult() == LoginResponse.LoginResult.NONE)
            {
                plane.EnterRoomMsg msg = new plane.EnterRoomMsg();
                msg.nickname = "123456";
                msg.mode = 0;
                Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE].Call("EnterRoom", msg);
            }
        }

        /// <summary>
        /// OnResult is assigned before Init so the service's init result reaches _OnResult; off
        /// mobile, or when the service center has no IGiantMobile, nothing is set up.
        /// </summary>
        public void GaMobileInit()
        {
            if (MacroDef.MOBILE_PLATFORM)
            {
                GAMobileService = ServiceCenter.GetService<IGiantMobile>();
                if (GAMobileService != null)
                {
                    GAMobileService.OnResult = this._OnResult;
                    GAMobileService.Init();
                }
            }
        }
        /// <summary>
        /// Handles mobile SDK callbacks, and each branch acts only when result.Code is 0. Init
        /// success runs GaMobileInitOK. Login success stores the sorted entity string and sign and
        /// then starts a login or an account switch. Logout success shows the background mask
        /// button again and sets the logout flag.
        /// </summary>
        private void _OnResult(IResult result)
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(
                    string.Format("ShareData::_OnResult, result.Type = {0} result.Code = {1}", result.Type, result.Code.ToString()),
                    LogTypeId.eLogReconnection);
            }


            switch (result.Type)
            {
                case ResultType.Init:
                    if (result.Code == 0)
                    {
                        GaMobileInitOK();
                    }
                    break;
                case ResultType.Login:
                    if (result.Code == 0)
                    {
                        ILoginResult login = (ILoginResult)result;
                        // Keys are sorted so the entity string has a stable order before it is
                        // joined and sent with the sign.
                        List<string> keys = new List<string>(login.Entity.Keys);
                        keys.Sort(
                        delegate (string t0, string t1)
                        {
                            // Compares character codes up to the shorter length; if one key is a
                            // prefix of the other, the shorter sorts first, e.g. ab before abc,
                            // while b sorts after abc because b is greater than a.
                            for (int i = 0; i < t0.Length && i < t1.Length; ++i)
                            {
                                if (t0[i] != t1[i])
                                {
                                    return t0[i] < t1[i] ? -1 : 1;
                                }
                            }
                            return t0.Length < t1.Length ? -1 : 1;
                        });
                        List<string> entityList = new List<string>();
                        foreach (string key in keys)
                        {
                            if (MacroDef.ENABLE_LOG)
                            {
                                Ctx.mInstance.mLogSys.log(
                                    string.Format("LoginNetNotify::_OnResult, entityList.Add = {0}", (key + "=" + login.Entity[key]).ToString()),
                                    LogTypeId.eLogReconnection);
                            }

                            entityList.Add(key + "=" + login.Entity[key]);
                            // The openid is always stored in mCommonData; GAMobileOpenid and the
                            // login flag change only when it differs from the last one seen.
                            if (key == "openid")
                            {
                                Ctx.mInstance.mCommonData.setOpenid((string)login.Entity[key]);
                                if ((string)login.Entity[key] != Ctx.mInstance.mShareData.GAMobileOpenid)
                                {
                                    Ctx.mInstance.mShareData.GAMobileOpenid = (string)login.Entity[key];
                                    Ctx.mInstance.mShareData.isGAMobileLoginSucceed = true;
                                }
                            }
                            if (key == "account")
                            {
                                Ctx.mInstance.mCommonData.setAccount((string)login.Entity[key]);
                            }
                        }
                        // Builds a JSON string holding the stored openid, with the other three
                        // fields set to a fixed text, and sends it as event 1010.
                        string eventstring = "{\"openid\":\"";
                        eventstring += Ctx.mInstance.mCommonData.getOpenid();
                        eventstring += "\", \"charid\":\"无\", \"zoneid\":\"无\", \"charname\":\"无\"}";
                        Ctx.mInstance.mShareData.GAMobileEvent("1010", eventstring, 0, true);
                        // Pairs are joined with &, e.g. keys account and openid with values A and
                        // B give account=A&openid=B.
                        string entity_str = string.Join("&", entityList.ToArray());
                        string sign_str = login.Sign;
                        Ctx.mInstance.mCommonData.setEntity(entity_str);
                        Ctx.mInstance.mCommonData.setSign(sign_str);
                        if (MacroDef.ENABLE_LOG)
                        {
                            Ctx.mInstance.mLogSys.log(
                                string.Format("LoginNetNotify::_OnResult, entity = {0}", entity_str),
                                LogTypeId.eLogReconnection);
                        }

                        // The first successful SDK login marks relogin and runs the full server
                        // login; later ones switch account only when mCommonData reports a changed
                        // openid, and otherwise send nothing to the server.
                        if (Ctx.mInstance.mCommonData.getIsRelogin() == false)
                        {
                            if (MacroDef.ENABLE_LOG)
                            {
                                Ctx.mInstance.mLogSys.log(
                                    "LoginNetNotify::_OnResult, getIsRelogin false",
                                    LogTypeId.eLogReconnection);
                            }

                            // Set before login so that the next SDK login result takes the
                            // account-switch or no-request branch instead.
                            Ctx.mInstance.mCommonData.setIsRelogin(true);
                            Ctx.mInstance.mShareData.login();
                        }
                        else if (Ctx.mInstance.mCommonData.isOpenIdChanged())
                        {
                            if (MacroDef.ENABLE_LOG)
                            {
                                Ctx.mInstance.mLogSys.log(
                                    "LoginNetNotify::_OnResult, isOpenIdChanged true",
                                    LogTypeId.eLogReconnection);
                            }

                            Ctx.mInstance.mShareData.swtichAcc();
                        }
                        else
                        {
                            // 如果跳过帐号验证流程，不需要发送重连请求给服务器。
                            if (MacroDef.ENABLE_LOG)
                            {
                                Ctx.mInstance.mLogSys.log(
                                    "LoginNetNotify::_OnResult, isOpenIdChanged false",
                                    LogTypeId.eLogReconnection);
                            }


                        }
                        // Runs for every successful login, whichever branch was taken above.
                        Ctx.mInstance.mLuaSystem.receiveToLua_KBE("SetBGMaskBtnVisible", false);
                    }
                    break;
                case ResultType.Logout:
                    if (result.Code == 0)
                    {
                        Ctx.mInstance.mLuaSystem.receiveToLua_KBE("SetBGMaskBtnVisible", true);
                        Ctx.mInstance.mShareData.isGAMobileLogoutSucceed = true;
                    }
                    break;
                case ResultType.File:
                    break;

            }
        }

        /// <summary>
        /// Marks init as succeeded and sends one launch event: 1002 plus saving FirstStartGameApp
        /// when that key is absent, else 1001, so 1002 is sent only until the key has been saved.
        /// </summary>
        private void GaMobileInitOK()
        {
            if (MacroDef.MOBILE_PLATFORM)
            {
                isGAMobileInitSucceed = true;
                if (Ctx.mInstance.mSystemSetting.hasKey("FirstStartGameApp"))
                {
                    //并非玩家第一次运行应用程序
                    Ctx.mInstance.mShareData.GAMobileEvent("1001", "{}", 0, true);
                }
                else
                {
                    //GA规则：玩家该程序是第一次启动.
                    Ctx.mInstance.mSystemSetting.setInt("FirstStartGameApp", 1);
                    Ctx.mInstance.mShareData.GAMobileEvent("1002", "{}", 0, true);
                }
            }
        }

        /// <summary>
        /// Does nothing off mobile or without a service; otherwise forwards every argument to
        /// OnEvent, using the default gameId when the caller omits it.
        /// </summary>
        public void GAMobileEvent(string eventType, string eventData, int policyType, bool isCollectBasedata, string gameId = "YOUR_GAME_ID")
        {
            if (MacroDef.MOBILE_PLATFORM && GAMobileService != null)
            {
                GAMobileService.OnEvent(gameId, eventType, eventData, policyType, isCollectBasedata);
            }
        }

        /// <summary>
        /// 分享结果回调
        /// </summary>
        private static void onShareResult(SharePlatform platform, int code, string message)
        {
            if (MacroDef.ENABLE_LOG == true)
            {
                Ctx.mInstance.mLogSys.log(
         string.Format("share::share, call, code =  {0}", code),
         LogTypeId.eLogShareRoute);
            }


            // The daily task is notified whatever the code is; any code other than 200 also sends
            // Lua a failure message box carrying the given message.
            Ctx.mInstance.mPlayerData.mDailyTaskData.notifyShareGameSuccess();
            if (code == 200)
            {
                //分享请求已发起
            }
            else
            {
                Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifyMessageBox", "分享失败：" + message);
            }
        }

        #endregion
    }
}
