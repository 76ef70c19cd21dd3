using System.IO;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using UnityEngine.UI;
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class UiTests
    {
        // 像 Player 一样启动：AppRoot 创建 Ctx，跑一帧
        public UiTests()
        {
            FrameLoop.reset();
            Application.dataFolder = Path.Combine(Path.GetTempPath(), "ui-tests");
            PlayerPrefs.filePath = Path.Combine(Application.dataFolder, "prefs.json");
            Application.quitRequested = false;
            new GameObject("AppRoot").AddComponent<AppRoot>();
            FrameLoop.runFrame(0.1f);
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
            Form form = open(UIFormId.eUIProfilerInfo);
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
        public void AppDownload_ConfirmOpensDownloadUrlThenCloses()
        {
            Ctx.mInstance.mConfig.mDownloadCommonURL = "http://127.0.0.1/download";
            RuntimePlatform platform = Application.platform;
            Application.platform = RuntimePlatform.Android;
            Application.openedURLs.Clear();
            try
            {
                Form form = open(UIFormId.eUIAppDownload);
                click(form, "BG/Confirm_Btn");
                Assert.Equal(new[] { "http://127.0.0.1/download" }, Application.openedURLs);
                Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIAppDownload));
            }
            finally
            {
                Application.platform = platform;
            }
        }

        [Fact]
        public void UiMgr_FormWithoutScriptOrViewIsNotOpened()
        {
            Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUIChatPanel, true);      // 没有登记脚本
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIChatPanel));
            Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUITest, true);           // 没有视图
            Assert.Null(Ctx.mInstance.mUiMgr.getForm(UIFormId.eUITest));
        }

        [Fact]
        public void NumberAnimation_CountsToTargetAtItsSpeedThenStops()
        {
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
