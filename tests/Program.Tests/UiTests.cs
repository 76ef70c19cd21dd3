using System.IO;
using System.Runtime.CompilerServices;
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
            Resources.rootPath = Path.Combine(repoRoot(), "Assets", "Resources");
            Application.dataFolder = Path.Combine(Path.GetTempPath(), "ui-tests");
            PlayerPrefs.filePath = Path.Combine(Application.dataFolder, "prefs.json");
            Application.quitRequested = false;
            new GameObject("AppRoot").AddComponent<AppRoot>();
            FrameLoop.runFrame(0.1f);
        }

        static string repoRoot([CallerFilePath] string path = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "..", ".."));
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
