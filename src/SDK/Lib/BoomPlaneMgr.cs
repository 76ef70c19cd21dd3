/*
 * Tracks boom-plane entities by string ids generated with the prefix "BP". Adding and removing
 * forward to the base entity registry, and the tick, init and dispose overrides only defer to the
 * base. isExistNumId turns a numeric id into its string form before checking the id dictionary.
 */
using SDK.Lib;
namespace SDK.Lib
{
    public class BoomPlaneMgr : EntityMgrBase
    {
        public BoomPlaneMgr()
            :base()
        {
            mUniqueStrIdGen = new UniqueStrIdGen("BP", 0);
        }

        protected override void onTickExec(float delta, TickMode tickMode)
        {
            base.onTickExec(delta, tickMode);
        }

        public override void init()
        {
            base.init();
        }

        public override void dispose()
        {
            base.dispose();
        }

        public void addBoomPlane(BoomPlane boomPlane)
        {
            addEntity(boomPlane);
        }

        public void removeBoomPlane(BoomPlane boomPlane)
        {
            removeEntity(boomPlane);
        }

        public bool isExistNumId(uint numId)
        {
            var uniqueStrId = genStrIdById(numId);
            return mId2EntityDic.ContainsKey(uniqueStrId);
        }
    }
}
