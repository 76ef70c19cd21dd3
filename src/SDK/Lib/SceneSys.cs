/*
 * Runs scene loading as a one-frame state machine. loadScene moves from no-load to loading and
 * registers with the tick manager. The next update tick marks the scene loaded, unregisters and
 * routes the level-loaded notice: to the beginner guide when guidance is enabled, otherwise to the
 * scene event notifier. The scene configuration in mCurScene is replaced separately and does not
 * touch the load state.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 战斗场景：加载在下一帧完成，完成时通知新手引导（引导中）或场景事件（网络游戏）
    /// </summary>
    public class SceneSys : ITickedObject
    {
        protected SceneLoadState mSceneLoadState;
        protected bool mIsClientDispose;
        protected Scene mCurScene;

        public SceneSys()
        {
            mSceneLoadState = SceneLoadState.eNoLoad;
        }

        public bool isSceneNoLoad()
        {
            return SceneLoadState.eNoLoad == mSceneLoadState;
        }

        public bool isSceneLoaded()
        {
            return SceneLoadState.eLoaded == mSceneLoadState;
        }

        // 换场景配置（1001 单人，1002 其它模式），场景本身不重新加载
        public void reloadSceneConfig(uint sceneId)
        {
            mCurScene = new Scene(sceneId);
        }

        public Scene getCurScene()
        {
            return mCurScene;
        }

        public void setIsLevelUserDataStart(bool value)
        {
        }

        public void loadScene()
        {
            // Only a scene that has never started loading is loaded. Calling again while loading
            // or after loading does nothing, and nothing in this class sets the state back to
            // no-load.
            if (isSceneNoLoad())
            {
                mSceneLoadState = SceneLoadState.eLoading;
                Ctx.mInstance.mTickMgr.addTick(this);
            }
        }

        public void setClientDispose(bool isDispose)
        {
            mIsClientDispose = isDispose;
        }

        public bool isClientDispose()
        {
            return mIsClientDispose;
        }

        public void onTick(float delta, TickMode tickMode)
        {
            // Only update ticks advance loading; ticks of other modes are ignored.
            if (TickMode.eTM_Update == tickMode && SceneLoadState.eLoading == mSceneLoadState)
            {
                Ctx.mInstance.mTickMgr.removeTick(this);
                mSceneLoadState = SceneLoadState.eLoaded;
                onLevelLoaded();
            }
        }

        protected void onLevelLoaded()
        {
            if (Ctx.mInstance.mBeginnerGuideSys.isEnableGuide())
            {
                Ctx.mInstance.mBeginnerGuideSys.onLevelLoaded();
            }
            else
            {
                Ctx.mInstance.mSceneEventNotify.onLevelLoaded();
            }
        }
    }
}
