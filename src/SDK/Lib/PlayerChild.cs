/*
 * A player plane that adds itself to mPlayerMgr in autoHandle and removes itself in both dispose
 * and putInPool, before the base cleanup runs. Its type id replaces the "Player" value set by the
 * base constructor.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 玩家的一架飞机，注册到玩家管理器
    /// </summary>
    public class PlayerChild : Player
    {
        public PlayerChild()
        {
            mTypeId = "PlayerChild";
        }

        public override void autoHandle()
        {
            base.autoHandle();
            Ctx.mInstance.mPlayerMgr.addEntity(this);
        }

        public override void dispose()
        {
            Ctx.mInstance.mPlayerMgr.removeEntity(this);
            base.dispose();
        }

        public override void putInPool()
        {
            Ctx.mInstance.mPlayerMgr.removeEntity(this);
            base.putInPool();
        }
    }
}
