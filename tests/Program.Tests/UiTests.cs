using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using UnityEngine.UI;
using GameBox.Framework;
using GameBox.Service.GiantLightServer;
using Xunit;

namespace Program.Tests
{
    using static TestUtil;

    /// <summary>
    /// In the Ctx collection, so these tests never run alongside others that swap Ctx.mInstance or
    /// share PlayerPrefs and FrameLoop.
    /// </summary>
    [Collection("Ctx")]
    public class UiTests : IDisposable
    {
        string mDir;
        HttpListener mHttp;
        GameServer mServer;
        Dictionary<string, string> mWebFiles = new Dictionary<string, string>();

        public UiTests()
        {
            FrameLoop.reset();
            mDir = Path.Combine(Path.GetTempPath(), "ui-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mDir);
            Application.dataFolder = mDir;
            PlayerPrefs.DeleteAll();
            // Cleared because the back key test sets it and the flag is static.
            Application.quitRequested = false;
        }

        public void Dispose()
        {
            // Closing the listener also ends serveWeb's request thread, whose GetContext call then
            // throws.
            if (mHttp != null) mHttp.Close();
            if (mServer != null) mServer.Dispose();
            if (Singleton<Game.Server.Server>.isValid()) Singleton<Game.Server.Server>.getSingleton().dispose();
            MacroDef.DEBUG_NOTNET = false;
            PlayerPrefs.DeleteAll();
            FrameLoop.reset();
            Directory.Delete(mDir, true);
        }

        // 像 Player 一样启动：AppRoot 创建 Ctx，跑一帧
        static void start()
        {
            new GameObject("AppRoot").AddComponent<AppRoot>();
            FrameLoop.runFrame(0.1f);
        }

        // 本地版本 1.0.0.100，网上的文件由 127.0.0.1 上的 HTTP 给出
        void serve()
        {
            // Written into streaming assets before start, so the version check compares this local
            // version with the Version_Mini.txt the test serves.
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "Version_Mini.txt"), "1.0.0.100");
            mHttp = serveWeb(mWebFiles);
        }

        // 游戏服务器替身：登录成功（新手引导已完成），再加上 calls 里的调用；设置 ip、port 指向它
        void startServer(string calls)
        {
            string file = Path.Combine(mDir, "script.json");
            // Each key of calls is service/method mapped to a reply, pushes or both. Extra entries
            // are appended after the login one, so a non-empty calls string must begin with a
            // comma, and an empty one leaves only login.
            File.WriteAllText(file, "{\"calls\": {\"rpc.Login/Login\": {\"reply\": {\"result\": \"NONE\", \"uid\": 7, \"finish_guide\": 1}}" + calls + "}}");
            mServer = new GameServer(0, file);
            mServer.Start();
            PlayerPrefs.SetString("ip", "127.0.0.1");
            PlayerPrefs.SetInt("port", mServer.Port);
        }

        // 启动，加载界面退出后交给网络登录
        void startAndLogin(string calls)
        {
            startServer(calls);
            start();
            // Waiting for a login result covers both the loading screen leaving and the Login
            // reply coming back.
            Assert.True(runUntil(() => null != Ctx.mInstance.mShareData.getLoginResult()));
        }

        // 跑帧直到服务器收到这个调用
        object waitCall(string service, string method)
        {
            GameServer.Received call = null;
            // Acknowledgement entries are skipped so only the call itself matches; after 1000
            // frames without it the result is null.
            runUntil(() => null != (call = mServer.ReceivedCalls.Find(r => r.Service == service && r.Method == method && !r.IsAck)));
            return null != call ? call.Message : null;
        }

        static GameObject row(Form form, string contentPath, int index)
        {
            // List rows are named Item 0, Item 1 and so on under the list content.
            return find(form, contentPath + "/Item " + index);
        }

        static GameObject find(Form form, string path)
        {
            // A path that is not found makes transform.Find return null and the gameObject access
            // throw, failing the test there.
            return form.mGuiWin.mUiRoot.transform.Find(path).gameObject;
        }

        static void click(Form form, string path)
        {
            find(form, path).GetComponent<Button>().onClick.Invoke();
        }

        [Fact]
        public void Chat_ResponseOpensPartnerList_HistoryBubbles_SendAndFilter_SwitchAccountCloses()
        {
            startAndLogin(", \"rpc.Login/SwitchAcc\": {\"reply\": {\"result\": 0}}");
            // Replaces notifySomeMessage in Lua with a recorder, so prompt texts can be read back
            // from msgs.
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("msgs = {} function notifySomeMessage(m) msgs[#msgs + 1] = m end");
            plane.ChatUserInfoMsg bob = new plane.ChatUserInfoMsg { uid = 9, account = "bob", header_imgid = 3, sex = 1 };
            mServer.Push("plane.PushSocialInfo", "NotifyOnePrivateChat", new plane.PrivateChatMsg { sender = bob, rid = 7, msg = "hi", ts = 3600 });
            // The chat response push is what opens the chat panel; the private chat pushed first
            // becomes bob's history.
            mServer.Push("plane.PushSocialInfo", "NotifyReqChatResponse", new plane.ReqChatResponseMsg { data = bob });
            Assert.True(runUntil(() => null != Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIChatPanel)));
            Form form = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIChatPanel);
            const string list = "Bg/Mail_Panel/ScrollRect/Viewport/Content";
            Assert.Equal("bob", row(form, list, 0).transform.Find("name").GetComponent<Text>().text);
            Assert.Equal("hi", row(form, list, 0).transform.Find("Image/Text").GetComponent<Text>().text);
            Assert.False(find(form, "Bg/Mail_Panel/Button").activeSelf);
            Transform bubbles = find(form, "Bg/Message_Panel/ScrollRect/Viewport/Content").transform;
            Assert.Equal(1, bubbles.childCount);                     // 打开时选中 bob，显示历史
            Assert.Equal("hi", bubbles.GetChild(0).Find("Image/Text").GetComponent<Text>().text);

            InputField input = find(form, "Bg/Chat_Panel/ChatBG/Chat").GetComponent<InputField>();
            input.text = "fuck you";
            click(form, "Bg/Chat_Panel/Send_Btn");
            Assert.Equal("fuck you", input.text);                    // 敏感词：不发送，提示
            // The prompt is read back as msgs[1], the first recorded message.
            Assert.Equal("聊天内容中含有敏感词，请重新输入", Ctx.mInstance.mLuaSystem.mLuaState.DoString("return msgs[1]")[0]);
            input.text = "hello";
            click(form, "Bg/Chat_Panel/Send_Btn");
            // The send goes to uid 9, bob's uid, since bob is the selected partner.
            plane.SendChatMsg sent = (plane.SendChatMsg)waitCall("plane.ReqSocialInfo", "SendChat");
            Assert.Equal(9u, sent.uid);
            Assert.Equal("hello", sent.msg);
            Assert.Equal("", input.text);
            click(form, "Bg/Chat_Panel/Send_Btn");                  // 空的不发送
            FrameLoop.runFrames(5, 0.02f);
            // Single over every SendChat call shows that the empty send after the input was
            // cleared added none.
            Assert.Single(mServer.ReceivedCalls.FindAll(r => r.Method == "SendChat"));

            plane.ChatUserInfoMsg carl = new plane.ChatUserInfoMsg { uid = 11, account = "carl", header_imgid = 2, sex = 0 };
            mServer.Push("plane.PushSocialInfo", "NotifyOnePrivateChat", new plane.PrivateChatMsg { sender = bob, rid = 7, msg = "again", ts = 3700 });
            mServer.Push("plane.PushSocialInfo", "NotifyOnePrivateChat", new plane.PrivateChatMsg { sender = carl, rid = 7, msg = "yo", ts = 3800 });
            // Waits until the second row exists and is shown, which happens once carl's message
            // has been handled.
            Assert.True(runUntil(() => null != form.mGuiWin.mUiRoot.transform.Find(list + "/Item 1") && row(form, list, 1).activeSelf));
            Assert.Equal(2, bubbles.childCount);                     // bob 的新消息加在对话里
            Assert.Equal("carl", row(form, list, 1).transform.Find("name").GetComponent<Text>().text);
            // The unread marker shows for carl, who is not the selected partner.
            Assert.True(row(form, list, 1).transform.Find("hogndian").gameObject.activeSelf);   // 未读
            Assert.Empty(FrameLoop.exceptions);

            Ctx.mInstance.mShareData.swtichAcc();                   // 切换账号：先清聊天数据，再关掉选着 bob 的窗口
            // The account switch is answered by the SwitchAcc reply passed to startAndLogin; the
            // panel closing ends the test.
            Assert.True(runUntil(() => null == Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIChatPanel)));
        }

        /// <summary>
        /// Scripted mail replies: each request is answered by the push the client waits for. The
        /// list sends Gift (id 2) before Welcome (id 1), yet the test expects Welcome in row 0.
        /// Only ReqMailList, ReadMail, ExtractMail and DelMail have entries; AllExtract has none.
        /// </summary>
        const string MailCalls = ", " +
            "\"plane.Mail/ReqMailList\": {\"pushes\": [{\"service\": \"plane.MailPush\", \"method\": \"NotifyMailList\", \"message\": {\"mails\": [" +
                "{\"id\": 2, \"title\": \"Gift\", \"sender\": \"Shop\", \"leftsecs\": 3600, \"state\": 0}, {\"id\": 1, \"title\": \"Welcome\", \"sender\": \"GM\", \"leftsecs\": 90061, \"state\": 0}]}}]}, " +
            "\"plane.Mail/ReadMail\": {\"pushes\": [{\"service\": \"plane.MailPush\", \"method\": \"NotifyMailData\", \"message\": {\"id\": 1, \"text\": \"Hello pilot\", \"objs\": [{\"id\": 1, \"num\": 5}]}}]}, " +
            "\"plane.Mail/ExtractMail\": {\"pushes\": [{\"service\": \"plane.MailPush\", \"method\": \"NotifyMailObjExtracted\", \"message\": {\"id\": 1}}]}, " +
            "\"plane.Mail/DelMail\": {\"pushes\": [{\"service\": \"plane.MailPush\", \"method\": \"NotifyMailDel\", \"message\": {\"id\": 1}}]}";

        [Fact]
        public void Mail_ListReadExtractDeleteAndCode()
        {
            startAndLogin(MailCalls);
            // Opens the dialog through Lua: receiveToLua_KBE calls the Lua function openMail with
            // the player data, which calls openMailDlg.
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("function openMail(playerData) playerData.mMailData:openMailDlg() end");
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("openMail", Ctx.mInstance.mPlayerData);
            Form form = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIMailPanel);
            const string list = "Bg/Mail_Panel/ScrollRect/Viewport/Content";
            // A second row appears once the NotifyMailList push has been turned into rows.
            Assert.True(runUntil(() => null != form.mGuiWin.mUiRoot.transform.Find(list + "/Item 1")));
            GameObject welcome = row(form, list, 0);
            Assert.Equal("Welcome", welcome.transform.Find("Taskname_Image/Text").GetComponent<Text>().text);
            Assert.Equal("GM", welcome.transform.Find("Text").GetComponent<Text>().text);
            // leftsecs 90061 is 86400 + 3600 + 60 + 1, shown as 1 day 1 hour 1 minute with the
            // last second dropped.
            Assert.Equal("剩余:1天1小时1分", welcome.transform.Find("Termofvalidity").GetComponent<Text>().text);
            // With state 0 the unread marker shows; reading the mail clears it below.
            Assert.True(welcome.transform.Find("hongdian").gameObject.activeSelf);
            Assert.False(find(form, "Bg/Mail_Panel/Blank_Image").activeSelf);

            // Clicking the row sends ReadMail for mail 1; the NotifyMailData push then fills the
            // body text and a gift slot with count 5.
            welcome.GetComponent<Button>().onClick.Invoke();
            Assert.Equal(1u, ((plane.MailidMsg)waitCall("plane.Mail", "ReadMail")).id);
            Text content = find(form, "Bg/Message_Panel/ContentPanel/MsgText").GetComponent<Text>();
            Assert.True(runUntil(() => content.text == "Hello pilot"));
            Assert.Equal("Welcome", find(form, "Bg/Message_Panel/Title_Text").GetComponent<Text>().text);
            Assert.True(find(form, "Bg/Message_Panel/Gift_Panel/1Gift_Panel").activeSelf);
            Assert.Equal("5", find(form, "Bg/Message_Panel/Gift_Panel/1Gift_Panel/Gift1_Image/Text").GetComponent<Text>().text);
            Assert.False(row(form, list, 0).transform.Find("hongdian").gameObject.activeSelf);

            click(form, "Bg/Message_Panel/Extract_Btn");
            Assert.Equal(1u, ((plane.MailidMsg)waitCall("plane.Mail", "ExtractMail")).id);
            // The NotifyMailObjExtracted push for mail 1 hides its gift panel.
            Assert.True(runUntil(() => !find(form, "Bg/Message_Panel/Gift_Panel").activeSelf));
            click(form, "Bg/Mail_Panel/Extract_Btn");
            // Extract all lists every mail in the list, ids 1 and 2, even though mail 1 was
            // already extracted.
            Assert.Equal(new uint[] { 1, 2 }, ((plane.MailidListMsg)waitCall("plane.Mail", "AllExtract")).ids.ToArray());
            click(form, "Bg/Message_Panel/Delete_Btn");
            Assert.Equal(1u, ((plane.MailidMsg)waitCall("plane.Mail", "DelMail")).id);
            // The NotifyMailDel push removes mail 1, so the second row is hidden and Gift moves up
            // to row 0.
            Assert.True(runUntil(() => !row(form, list, 1).activeSelf));
            Assert.Equal("Gift", row(form, list, 0).transform.Find("Taskname_Image/Text").GetComponent<Text>().text);

            // The gift code field is sent unchanged as a GM command through plane.Plane/RunGMCmd.
            find(form, "Bg/Gift_Panel/InputName").GetComponent<InputField>().text = "addmoney 100";
            click(form, "Bg/Gift_Panel/Button");
            Assert.Equal("addmoney 100", ((plane.GMCmd)waitCall("plane.Plane", "RunGMCmd")).cmd);
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void Mail_EmptyListShowsTheBlankImage()
        {
            // The list push carries an empty message, so the client gets no mails.
            startAndLogin(", \"plane.Mail/ReqMailList\": {\"pushes\": [{\"service\": \"plane.MailPush\", \"method\": \"NotifyMailList\", \"message\": {}}]}");
            Ctx.mInstance.mPlayerData.mMailData.openMailDlg();
            Form form = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIMailPanel);
            waitCall("plane.Mail", "ReqMailList");
            // Five more frames give the empty list push time to be handled before the panel is
            // checked.
            FrameLoop.runFrames(5, 0.02f);
            Assert.True(find(form, "Bg/Mail_Panel/Blank_Image").activeSelf);
            Assert.False(find(form, "Bg/Mail_Panel/ScrollRect/Viewport/Content").transform.GetChild(0).gameObject.activeSelf);   // 行模板不显示
            click(form, "Bg/Mail_Panel/Extract_Btn");                   // 没有邮件：不发送
            click(form, "Bg/BackGame_BtnTouch");
            Assert.False(form.IsVisible());                               // 关闭只是隐藏
            // The frames after closing give any stray AllExtract call time to reach the server
            // before the check.
            FrameLoop.runFrames(5, 0.02f);
            Assert.Null(mServer.ReceivedCalls.Find(r => r.Method == "AllExtract"));
        }

        [Fact]
        public void UIEffect_PlaysUnderTheRawImageUntilStopped()
        {
            start();
            GameObject rawImage = new GameObject("EffectImage", typeof(RectTransform));
            rawImage.AddComponent<RawImage>();
            // Plays effect 1 under the raw image; the effect object is added as its only child.
            Ctx.mInstance.mShareData.playUIEffect(rawImage, 1);
            Assert.True(runUntil(() => rawImage.transform.childCount == 1));
            Transform effect = rawImage.transform.GetChild(0);
            Assert.Equal(LayerMask.NameToLayer("UI"), effect.gameObject.layer);
            Assert.Equal(new Vector3(400, 400, 1), effect.localScale);
            Ctx.mInstance.mShareData.stopUIEffect();
            // One frame after stop, the effect object has been removed.
            FrameLoop.runFrame(0.02f);
            Assert.Equal(0, rawImage.transform.childCount);
        }

        [Fact]
        public void UIEffect_StoppedThenPlayedAgainWithTheSameId_ShowsAgain()
        {
            start();
            GameObject rawImage = new GameObject("EffectImage", typeof(RectTransform));
            RawImage image = rawImage.AddComponent<RawImage>();
            UIShurikenEffect effect = new UIShurikenEffect();
            effect.setRawImageAndCamera(rawImage, Vector3.zero, Vector3.one, "UI");
            effect.play(1);
            Assert.True(runUntil(() => rawImage.transform.childCount == 1));
            // Stopping and then playing id 1 again on the same instance must show the effect once
            // more.
            effect.stop();
            FrameLoop.runFrame(0.02f);
            effect.play(1);
            Assert.True(runUntil(() => rawImage.transform.childCount == 1));

            UIShurikenEffectUseCamera camEffect = new UIShurikenEffectUseCamera();
            camEffect.setRawImageAndCamera(rawImage, Vector3.zero, Vector3.forward, Vector3.one, "UI", 5, true, 1);
            camEffect.play(1);
            camEffect.stop();
            // Stop on the camera variant disables the raw image; it is enabled again once the
            // replayed effect shows.
            Assert.False(image.enabled);
            camEffect.setRawImageAndCamera(rawImage, Vector3.zero, Vector3.forward, Vector3.one, "UI", 5, true, 1);   // stop 拆掉了相机
            camEffect.play(1);
            Assert.True(runUntil(() => image.enabled));
        }

        [Fact]
        public void LoadingScreen_ShowsProgressThenFadesOutAndHandsOverToLogin()
        {
            mWebFiles["Version_Mini.txt"] = "1.0.1.200";
            // Both listed files are served; their sizes, 1048576 and 524288 bytes, add up to 1.5
            // MiB, the 1.50M/1.50M of the last progress text.
            mWebFiles["Version_P.txt"] = "Map/a.bytes|a.bytes|aaa2|1048576\nMap/c.bytes|c.bytes|ccc1|524288\n";
            mWebFiles["a.bytes"] = "new a";
            mWebFiles["c.bytes"] = "new c";
            serve();
            // Empty calls: only the login reply, needed for the hand-over after loading.
            startServer("");
            start();
            Form form = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIGameLoadingPanel);
            Text keyText = find(form, "LoadingPanel/key/process_text").GetComponent<Text>();
            List<string> texts = new List<string>();
            // Records the key text at each progress event, so the last entry is the text at
            // completion.
            Ctx.mInstance.mAutoUpdateSys.getFileGroup().addProgressHandle(null, (d, id) => texts.Add(keyText.text));
            bool ended = false;
            Ctx.mInstance.mAutoUpdateSys.getUpdateEndDispatch().addEventHandle(null, (d, id) => ended = true, 0, null, null, 0);

            Assert.True(runUntil(() => ended));
            Assert.Equal("1.50M/1.50M", texts[texts.Count - 1]);
            Assert.False(find(form, "LoadingPanel/O_2_1/o_2_6_R_M").activeSelf);    // 100%：前面的段都走过了
            Assert.Equal(new Vector3(0.0f, -300.0f, 0), find(form, "LoadingPanel/key").transform.localPosition);
            Assert.Equal("", find(form, "LoadingPanel/inner/errormsg").GetComponent<Text>().text);

            // Ten frames of 0.1 s, one simulated second after the end, leave the panel part faded;
            // 12 more, 2.2 s in all, remove it.
            FrameLoop.runFrames(10, 0.1f);
            Assert.InRange(form.mGuiWin.mUiRoot.GetComponent<Image>().color.a, 0.0f, 0.99f);    // 淡出中
            FrameLoop.runFrames(12, 0.1f);
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIGameLoadingPanel));
            Assert.NotNull(waitCall("rpc.Login", "Login"));                 // 交给网络登录
            Ctx.mInstance.mAutoUpdateSys.onUpdateEnd();                     // 退出后不再处理更新结束
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void LoadingScreen_FailedDownloadShowsItsErrorText()
        {
            mWebFiles["Version_Mini.txt"] = "1.0.1.200";
            // a.bytes is listed but not served, so its download gets 404 and fails.
            mWebFiles["Version_P.txt"] = "Map/a.bytes|a.bytes|aaa2|3\n";
            serve();
            start();
            Form form = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIGameLoadingPanel);
            Text errorText = find(form, "LoadingPanel/inner/errormsg").GetComponent<Text>();
            Assert.True(runUntil(() => errorText.text.Length > 0));
            Assert.Equal("下载 [资源文件] 失败", errorText.text);
        }

        [Fact]
        public void ProfilerOverlay_ShowsFpsAndVersionUntilExit()
        {
            // A ProfilerInfo of 1 makes the start open the overlay.
            PlayerPrefs.SetInt("ProfilerInfo", 1);
            startServer("");                                // 加载界面退出后登录
            start();
            Form form = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIProfilerInfo);
            Text fpsText = find(form, "BG/FpsText").GetComponent<Text>();
            Assert.Equal(Ctx.mInstance.mVersionSys.getDetailVersionString(), find(form, "BG/VersionText").GetComponent<Text>().text);
            FrameLoop.runFrames(45, 0.05f);
            // Forty-five frames of 0.05 s each give 1 / 0.05 = 20 frames per second.
            Assert.Equal("FPS: 20.0", fpsText.text);

            form.exit();
            // By 2.5 s after exit, the form is gone.
            FrameLoop.runFrames(25, 0.1f);
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIProfilerInfo));
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void GuideMask_CoversScreenButTheJoystickHole()
        {
            start();
            Ctx.mInstance.mBeginnerGuideSys.setIsEnableGuide(true, true);     // 引导打开游戏模块的摇杆，摇杆就绪时加遮罩
            Assert.True(runUntil(() => null != Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIGuideHighlightMask)));
            Game.UI.UIGuideHighlightMask mask = (Game.UI.UIGuideHighlightMask)Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIGuideHighlightMask);
            Assert.True(mask.IsVisible());
            // IsRaycastLocationValid false means the mask lets the click through; (660, 380) is
            // inside the hole, while (700, 360) and (100, 100) are outside it.
            Assert.False(mask.mGuideHighlightMask.IsRaycastLocationValid(new Vector2(660, 380), null));    // 摇杆在屏幕中间，100 x 100
            Assert.True(mask.mGuideHighlightMask.IsRaycastLocationValid(new Vector2(700, 360), null));
            Assert.True(mask.mGuideHighlightMask.IsRaycastLocationValid(new Vector2(100, 100), null));
            Assert.True(new GameObject("Mask", typeof(RectTransform)).AddComponent<HighlightMask>().IsRaycastLocationValid(new Vector2(100, 100), null));   // 没有内框：整个遮罩接收点击

            RectTransform stick = (RectTransform)find(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIJoyStick), "JoyStick").transform;
            stick.pivot = Vector2.zero;                                     // 轴心在左下角，内框从轴心向右上画
            stick.sizeDelta = new Vector2(120, 80);
            // The expected corners are the stick position in the mask root's space and that point
            // plus the 120 x 80 size.
            mask.changeInnerWidgetByTrans(stick);
            Vector2 at = mask.mGuiWin.mUiRoot.transform.InverseTransformPoint(stick.position);
            Assert.Equal(at, maskPoint(mask.mGuideHighlightMask, "mInnerLeftBottomPoint"));
            Assert.Equal(at + new Vector2(120, 80), maskPoint(mask.mGuideHighlightMask, "mInnerRightTopPoint"));
        }

        static Vector2 maskPoint(HighlightMask mask, string name)
        {
            // Reads HighlightMask's private corner fields by reflection.
            return (Vector2)typeof(HighlightMask).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mask);
        }

        [Fact]
        public void AppDownload_NewAppOnTheWeb_ConfirmOpensDownloadUrlThenCloses()
        {
            mWebFiles["Version_Mini.txt"] = "2.0.0.1";
            serve();
            PlayerPrefs.SetString("DownloadCommonURL", "http://127.0.0.1/download");
            RuntimePlatform platform = Application.platform;
            // Application.platform is static, so the original is restored in finally for later
            // tests.
            Application.platform = RuntimePlatform.Android;
            // Cleared so only this test's opened URLs are compared.
            Application.openedURLs.Clear();
            try
            {
                start();
                Assert.True(runUntil(() => null != Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload)));
                click(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload), "BG/Confirm_Btn");
                // Confirm opens the DownloadCommonURL value set above and closes the form.
                Assert.Equal(new[] { "http://127.0.0.1/download" }, Application.openedURLs);
                Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload));
            }
            finally
            {
                Application.platform = platform;
            }
        }

        [Fact]
        public void AppDownload_CancelEndsTheUpdate()
        {
            mWebFiles["Version_Mini.txt"] = "1.1.0.1";
            serve();
            start();
            bool ended = false;
            Ctx.mInstance.mAutoUpdateSys.getUpdateEndDispatch().addEventHandle(null, (d, id) => ended = true, 0, null, null, 0);
            Assert.True(runUntil(() => null != Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload)));
            Assert.False(ended);
            click(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload), "BG/Cancel_Btn");
            // No frames are run after the click: cancel ends the update and closes the form at
            // once.
            Assert.True(ended);
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload));
        }

        [Fact]
        public void UiMgr_FormWithoutScriptOrViewIsNotOpened()
        {
            start();
            string root = Resources.rootPath;
            Resources.rootPath = mDir;                                          // 没有视图
            try
            {
                Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUIProfilerInfo, true);
                // loadAndShow leaves no form behind when the view is missing.
                Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIProfilerInfo));
            }
            finally
            {
                Resources.rootPath = root;
            }
            Ctx.mInstance.mScriptDynLoad = new ScriptDynLoad();                 // 没有登记脚本
            Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUIProfilerInfo, true);
            // A ScriptDynLoad with nothing registered likewise leaves no form.
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIProfilerInfo));
        }

        [Fact]
        public void BackKey_SecondPressWithinOneSecondQuits_HomeSendsVoiceToBackground()
        {
            startServer("");
            start();
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("msgs = {} function notifySomeMessage(m) msgs[#msgs + 1] = m end");
            Input.pressKey(KeyCode.Escape);
            FrameLoop.runFrame(0.1f);
            // The first press shows the prompt without quitting.
            Assert.Equal("再次点击返回键退出", Ctx.mInstance.mLuaSystem.mLuaState.DoString("return msgs[1]")[0]);
            // Fifteen frames of 0.1 s put 1.5 s between the presses.
            FrameLoop.runFrames(15, 0.1f);
            Input.pressKey(KeyCode.Escape);
            FrameLoop.runFrame(0.1f);
            Assert.False(Application.quitRequested);        // 两次相隔超过 1 秒
            Input.pressKey(KeyCode.Escape);
            FrameLoop.runFrame(0.1f);
            // These two presses are 0.1 s apart, inside one second, so the second one requests
            // quit.
            Input.pressKey(KeyCode.Escape);
            FrameLoop.runFrame(0.1f);
            Assert.True(Application.quitRequested);

            // Home marks the voice manager as being in the background.
            Input.pressKey(KeyCode.Home);
            FrameLoop.runFrame(0.1f);
            Assert.True(Ctx.mInstance.mGaintVoiceMgr.mIsBackGround);
        }

        [Fact]
        public void NumberAnimation_CountsToTargetAtItsSpeedThenStops()
        {
            start();
            NumIncOrDecAnim anim = new NumIncOrDecAnim();
            anim.setMinValue(0);
            anim.setMaxValue(10);
            anim.setSpeed(4);
            anim.autoCheckAnimMode();
            anim.startAnim();
            FrameLoop.runFrames(2, 0.5f);
            // Two frames of 0.5 s at speed 4 move 4 units, from 0 to 4.
            Assert.Equal(4.0f, anim.getCurValue(), 3);
            FrameLoop.runFrames(5, 0.5f);
            // Five more frames would go past 10, but the value stops at the maximum.
            Assert.Equal(10.0f, anim.getCurValue(), 3);

            anim.setMinValue(4);
            anim.setCurValue(10);
            anim.setNumIncOrDecAnimMode(NumIncOrDecAnimMode.eDec);
            anim.startAnim();
            FrameLoop.runFrames(1, 0.5f);
            // Decreasing from 10 at speed 4 for 0.5 s gives 10 - 2 = 8.
            Assert.Equal(8.0f, anim.getCurValue(), 3);

            anim.setMaxValue(10);
            anim.setCurValue(5);
            anim.setNumIncOrDecAnimMode(NumIncOrDecAnimMode.ePingPong);
            anim.startAnim();
            FrameLoop.runFrames(3, 0.5f);                   // 5 -> 11 反弹到 9
            // The overshoot past 10 reflects back, 10 - (11 - 10) = 9, and the motion then heads
            // down.
            Assert.Equal(9.0f, anim.getCurValue(), 3);
            anim.setCurValue(5);
            anim.setSpeed(6);
            FrameLoop.runFrames(1, 0.5f);                   // 向下：5 -> 2 反弹到 6（最小值 4）
            // Speed 6 for 0.5 s moves 3 without a restart, so 5 - 3 = 2 reflects off 4 to 4 + (4 -
            // 2) = 6.
            Assert.Equal(6.0f, anim.getCurValue(), 3);
        }

        [Fact]
        public void AlphaAnimation_FadesCanvasGroup()
        {
            start();
            GameObject go = new GameObject("Fade");
            CanvasGroup canvasGroup = go.AddComponent<CanvasGroup>();
            CanvasGroupAlphaAnim anim = new CanvasGroupAlphaAnim();
            anim.addCanvasGroupByGo(go);
            anim.setMinValue(0);
            anim.setMaxValue(1);
            anim.setCurValue(1);
            anim.setSpeed(0.5f);
            anim.setNumIncOrDecAnimMode(NumIncOrDecAnimMode.eDec);
            anim.startAnim();
            FrameLoop.runFrames(1, 0.5f);
            // One frame gives 1 - 0.5 x 0.5 = 0.75; four more frames would pass 0, and alpha stays
            // at the minimum.
            Assert.Equal(0.75f, canvasGroup.alpha, 3);
            FrameLoop.runFrames(4, 0.5f);
            Assert.Equal(0.0f, canvasGroup.alpha, 3);
        }
    }
}
