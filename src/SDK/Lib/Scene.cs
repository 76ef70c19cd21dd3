/*
 * Holds the current scene's configuration, built once from the scene id at construction.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 当前场景
    /// </summary>
    public class Scene
    {
        protected SceneCfg mSceneCfg;

        public Scene(uint sceneId)
        {
            mSceneCfg = new SceneCfg(sceneId);
        }

        public SceneCfg getSceneCfg()
        {
            return mSceneCfg;
        }
    }
}
