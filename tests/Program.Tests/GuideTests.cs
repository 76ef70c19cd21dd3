using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class GuideTests
    {
        public GuideTests()
        {
            FrameLoop.reset();
            new GameObject("AppRoot").AddComponent<AppRoot>();
        }

        [Fact]
        public void LoadingGameModule_LoadsBattleSceneOnNextFrameOnce()
        {
            Ctx.mInstance.mModuleSys.loadModule(ModuleId.GAMEMN);
            Assert.False(Ctx.mInstance.mSceneSys.isSceneNoLoad());
            Assert.False(Ctx.mInstance.mSceneSys.isSceneLoaded());
            FrameLoop.runFrame(0.1f);
            Assert.True(Ctx.mInstance.mSceneSys.isSceneLoaded());
            Ctx.mInstance.mModuleSys.unloadModule(ModuleId.LOGINMN);
            Ctx.mInstance.mModuleSys.loadModule(ModuleId.GAMEMN);
            Assert.True(Ctx.mInstance.mSceneSys.isSceneLoaded());
        }
    }
}
