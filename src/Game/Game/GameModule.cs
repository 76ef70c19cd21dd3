/*
 * Owns the battle's GameNetNotify and subscribes to the level-loaded event in its constructor.
 * Each time a level loads, it shows and enables the joystick form and then adds every player in
 * the hero's room through GameNetNotify.addPlayer.
 */
using Game.UI;
using SDK.Lib;

namespace Game.Game
{
    /// <summary>
    /// 游戏模块（Ctx.mGameModule）：战斗里的网络通知；网络游戏的关卡加载好时打开摇杆，房间里的玩家进场景
    /// </summary>
    public class GameModule
    {
        public GameNetNotify mGameNetNotify;

        public GameModule()
        {
            mGameNetNotify = new GameNetNotify();
            // Registered once with a null owner and kept for the module's lifetime.
            Ctx.mInstance.mSceneEventNotify.mLevelLoadedDispatch.addEventHandle(null, onLevelLoaded);
        }

        // 同新手引导的 BeginnerGuideSys.onLevelLoaded，世界来自服务器的房间。
        // 已加载的场景接着打下一局：回大厅时关掉的摇杆重新打开
        protected void onLevelLoaded(IDispatchObject dispObj, uint eventId)
        {
            Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUIJoyStick, true);
            UIJoyStick formGame = Ctx.mInstance.mUiMgr.getForm(UIFormId.eUIJoyStick) as UIJoyStick;
            if (formGame != null)
            {
                formGame.setEnable(true);
            }

            // The local player is recognised inside addPlayer, so this loop treats everyone alike.
            foreach (plane.AOIPlayerInfo info in Ctx.mInstance.mPlayerData.mHeroData.mRoom.players)
            {
                mGameNetNotify.addPlayer(info);
            }
        }
    }
}
