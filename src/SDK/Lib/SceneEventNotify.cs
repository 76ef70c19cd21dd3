/*
 * Listeners subscribe to mLevelLoadedDispatch, and onLevelLoaded fires it with a null argument.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 场景事件（Ctx.mSceneEventNotify）：关卡加载完成时分发 mLevelLoadedDispatch
    /// </summary>
    public class SceneEventNotify
    {
        public EventDispatch mLevelLoadedDispatch = new EventDispatch();

        public void onLevelLoaded()
        {
            mLevelLoadedDispatch.dispatchEvent(null);
        }
    }
}
