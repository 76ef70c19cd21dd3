namespace SDK.Lib
{
    /// <summary>
    /// 陨石：每架撞上的飞机打一次，打完就碎
    /// </summary>
    public class MeteStone : BeingEntity
    {
        public uint mMeteIndex;         // 陨石表的 type
        public bool mIsBling;
        protected int mLeftHitNum;      // 还要打几次

        public MeteStone()
        {
            mTypeId = "MeteStone";
            mEntityType = EntityType.eMeteStone;
            mEntityUniqueId = Ctx.mInstance.mMeteStoneMgr.genNewStrId();
        }

        public override void autoHandle()
        {
            base.autoHandle();
            Ctx.mInstance.mMeteStoneMgr.addEntity(this);
        }

        public override void dispose()
        {
            Ctx.mInstance.mMeteStoneMgr.removeEntity(this);
            base.dispose();
        }

        public override void putInPool()
        {
            Ctx.mInstance.mMeteStoneMgr.removeEntity(this);
            base.putInPool();
        }

        public int getLeftHitNum()
        {
            return mLeftHitNum;
        }

        public void setLeftHitNum(int value)
        {
            mLeftHitNum = value;
        }
    }
}
