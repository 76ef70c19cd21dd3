using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using UnityEngine.UI;
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class UiTests : IDisposable
    {
        string mDir;
        HttpListener mHttp;
        Dictionary<string, string> mWebFiles = new Dictionary<string, string>();

        public UiTests()
        {
            FrameLoop.reset();
            mDir = Path.Combine(Path.GetTempPath(), "ui-test-" + Guid.NewGuid().ToString("N"));
            Application.dataFolder = mDir;
            PlayerPrefs.DeleteAll();
            Application.quitRequested = false;
        }

        public void Dispose()
        {
            if (mHttp != null) mHttp.Close();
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

        static bool runFramesUntil(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); ++i)
            {
                FrameLoop.runFrame(0.02f);
                Thread.Sleep(2);
            }
            return done();
        }

        // 本地版本 1.0.0.100，网上的文件由 127.0.0.1 上的 HTTP 给出
        void serve()
        {
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "Version_Mini.txt"), "1.0.0.100");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            mHttp = new HttpListener();
            mHttp.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            mHttp.Start();
            PlayerPrefs.SetString(VersionSys.WebResUrlKey, string.Format("http://127.0.0.1:{0}/", port));
            HttpListener http = mHttp;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = http.GetContext();
                        string text;
                        c.Response.StatusCode = mWebFiles.TryGetValue(c.Request.Url.AbsolutePath.TrimStart('/'), out text) ? 200 : 404;
                        byte[] body = Encoding.UTF8.GetBytes(text ?? "not found");
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        static GameObject find(Form form, string path)
        {
            return form.mGuiWin.mUiRoot.transform.Find(path).gameObject;
        }

        static void click(Form form, string path)
        {
            find(form, path).GetComponent<Button>().onClick.Invoke();
        }

        static Form open(UIFormId formId)
        {
            Ctx.mInstance.mUiMgr.loadAndShow(formId, true);
            return Ctx.mInstance.mUiMgr.getForm(formId);
        }

        [Fact]
        public void ProfilerOverlay_ShowsFpsAndVersionUntilExit()
        {
            PlayerPrefs.SetInt("ProfilerInfo", 1);
            start();
            Form form = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIProfilerInfo);
            Text fpsText = find(form, "BG/FpsText").GetComponent<Text>();
            Assert.Equal(Ctx.mInstance.mVersionSys.getDetailVersionString(), find(form, "BG/VersionText").GetComponent<Text>().text);
            FrameLoop.runFrames(45, 0.05f);
            Assert.Equal("FPS: 20.0", fpsText.text);

            form.exit();
            FrameLoop.runFrames(25, 0.1f);
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIProfilerInfo));
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void GuideMask_CoversScreenButTheJoystickHole()
        {
            start();
            Game.UI.UIJoyStick joyStick = (Game.UI.UIJoyStick)open(UIFormId.eUIJoyStick);
            joyStick.setEnable(true);
            RectTransform stick = find(joyStick, "JoyStick").GetComponent<RectTransform>();
            stick.anchoredPosition = new Vector2(-400, -200);     // 屏幕 (240, 160)，100 x 100
            joyStick.addGuideMask();

            Game.UI.UIGuideHighlightMask mask = (Game.UI.UIGuideHighlightMask)Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIGuideHighlightMask);
            Assert.True(mask.IsVisible());
            Assert.False(mask.mGuideHighlightMask.IsRaycastLocationValid(new Vector2(280, 200), null));
            Assert.True(mask.mGuideHighlightMask.IsRaycastLocationValid(new Vector2(640, 360), null));
            Assert.True(mask.mGuideHighlightMask.IsRaycastLocationValid(new Vector2(300, 160), null));
        }

        [Fact]
        public void AppDownload_NewAppOnTheWeb_ConfirmOpensDownloadUrlThenCloses()
        {
            mWebFiles["Version_Mini.txt"] = "2.0.0.1";
            serve();
            PlayerPrefs.SetString("DownloadCommonURL", "http://127.0.0.1/download");
            RuntimePlatform platform = Application.platform;
            Application.platform = RuntimePlatform.Android;
            Application.openedURLs.Clear();
            try
            {
                start();
                Assert.True(runFramesUntil(() => null != Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload)));
                click(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload), "BG/Confirm_Btn");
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
            Assert.True(runFramesUntil(() => null != Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload)));
            Assert.False(ended);
            click(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload), "BG/Cancel_Btn");
            Assert.True(ended);
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload));
        }

        [Fact]
        public void UiMgr_FormWithoutScriptOrViewIsNotOpened()
        {
            start();
            Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUIGameLoadingPanel, true);      // 没有登记脚本
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIGameLoadingPanel));
            Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUITest, true);           // 没有视图
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUITest));
        }

        [Fact]
        public void BackKey_SecondPressWithinOneSecondQuits_HomeSendsVoiceToBackground()
        {
            start();
            Ctx.mInstance.mLuaSystem.mLuaState.DoString("msgs = {} function notifySomeMessage(m) msgs[#msgs + 1] = m end");
            Input.pressKey(KeyCode.Escape);
            FrameLoop.runFrame(0.1f);
            Assert.Equal("再次点击返回键退出", Ctx.mInstance.mLuaSystem.mLuaState.DoString("return msgs[1]")[0]);
            FrameLoop.runFrames(15, 0.1f);
            Input.pressKey(KeyCode.Escape);
            FrameLoop.runFrame(0.1f);
            Assert.False(Application.quitRequested);        // 两次相隔超过 1 秒
            Input.pressKey(KeyCode.Escape);
            FrameLoop.runFrame(0.1f);
            Input.pressKey(KeyCode.Escape);
            FrameLoop.runFrame(0.1f);
            Assert.True(Application.quitRequested);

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
            Assert.Equal(4.0f, anim.getCurValue(), 3);
            FrameLoop.runFrames(5, 0.5f);
            Assert.Equal(10.0f, anim.getCurValue(), 3);

            anim.setMinValue(4);
            anim.setCurValue(10);
            anim.setNumIncOrDecAnimMode(NumIncOrDecAnimMode.eDec);
            anim.startAnim();
            FrameLoop.runFrames(1, 0.5f);
            Assert.Equal(8.0f, anim.getCurValue(), 3);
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
            Assert.Equal(0.75f, canvasGroup.alpha, 3);
            FrameLoop.runFrames(4, 0.5f);
            Assert.Equal(0.0f, canvasGroup.alpha, 3);
        }
    }
}
