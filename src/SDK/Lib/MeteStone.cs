/*
 * A meteor-stone entity. It takes a fresh id from mMeteStoneMgr when constructed, adds itself to
 * that manager in autoHandle, and removes itself in both putInPool and dispose before the base
 * cleanup. If no prefab path is set, it falls back to a default prefab. mLeftHitNum counts the
 * hits still needed, and only outside callers read or set it.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 陨石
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

        public override void initRender()
        {
            if (!isPrefabPathValid())
            {
                setPrefabPath("World/Model/MeteStone.prefab");
            }

            // Because an existing render is reused, repeated initRender calls create the
            // MeteStoneRender only once and re-run init on it.
            if (null == mRender)
            {
                mRender = new MeteStoneRender(this);
            }
            mRender.init();
        }

        public override void putInPool()
        {
            Ctx.mInstance.mMeteStoneMgr.removeEntity(this);
            base.putInPool();
        }

        public override void dispose()
        {
            Ctx.mInstance.mMeteStoneMgr.removeEntity(this);
            base.dispose();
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
