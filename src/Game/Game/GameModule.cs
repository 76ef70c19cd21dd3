namespace Game.Game
{
    /// <summary>
    /// 游戏模块（Ctx.mGameModule）：战斗里的网络通知
    /// </summary>
    public class GameModule
    {
        public GameNetNotify mGameNetNotify;

        public GameModule()
        {
            mGameNetNotify = new GameNetNotify();
        }
    }
}
