/*
 * Tracks which modules are loaded in a bool array indexed by ModuleId. The login module counts as
 * loaded from the start.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 模块：登录模块开始时就在；加载游戏模块就是加载战斗场景
    /// </summary>
    public class ModuleSys
    {
        protected bool[] mIsLoaded;

        public ModuleSys()
        {
            // The array length is AUTOUPDATEMN + 1, so a ModuleId with a larger value would throw
            // IndexOutOfRangeException.
            mIsLoaded = new bool[(int)ModuleId.AUTOUPDATEMN + 1];
            mIsLoaded[(int)ModuleId.LOGINMN] = true;
        }

        public void loadModule(ModuleId moduleId)
        {
            // Only the first load acts. unloadModule only clears the flag, so a later loadModule
            // of the game module shows the joystick and loads the scene again.
            if (!mIsLoaded[(int)moduleId])
            {
                mIsLoaded[(int)moduleId] = true;
                if (ModuleId.GAMEMN == moduleId)
                {
                    Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUIJoyStick, true);     // 游戏模块的摇杆
                    Ctx.mInstance.mSceneSys.loadScene();
                }
            }
        }

        public void unloadModule(ModuleId moduleId)
        {
            if (mIsLoaded[(int)moduleId])
            {
                mIsLoaded[(int)moduleId] = false;
            }
        }
    }
}
