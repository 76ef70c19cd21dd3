/*
 * Entity manager for players. It has two id generators, tagged "PL" for its own ids and "PC" for
 * genChildNewStrId, and holds one hero reference.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 玩家管理器：自己（hero）和其他玩家的飞机
    /// </summary>
    public class PlayerMgr : EntityMgrBase
    {
        protected PlayerMain mHero;
        protected UniqueStrIdGen mChildUniqueStrIdGen;

        public PlayerMgr()
        {
            mUniqueStrIdGen = new UniqueStrIdGen("PL", 0);
            mChildUniqueStrIdGen = new UniqueStrIdGen("PC", 0);
        }

        public string genChildNewStrId()
        {
            return mChildUniqueStrIdGen.genNewStrId();
        }

        public void addHero(PlayerMain hero)
        {
            // Replaces any earlier hero reference without removing that entity from the manager.
            mHero = hero;
            addEntity(hero);
        }

        public PlayerMain getHero()
        {
            return mHero;
        }

        public void removeHero()
        {
            // Does nothing when no hero is set.
            if (null != mHero)
            {
                removeEntity(mHero);
                mHero = null;
            }
        }
    }
}
