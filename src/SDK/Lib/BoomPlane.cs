/*
 * Defines a scene entity that registers itself with the global boom-plane manager. The constructor
 * draws a string id from that manager and attaches movement and attack components. autoHandle adds
 * the entity to the manager, while dispose and putInPool both clear isMyShoot and remove it before
 * the base cleanup. The entity never eats other entities and ignores speed changes.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class BoomPlane : BeingEntity
    {
        protected uint mOwnerThisId = 0;
        public uint mBoomIndex = 0;
        public bool isMyShoot = false;
        public float scale = 0.4f;
        public BoomPlane()
        {
            mTypeId = "BoomPlane";
            mEntityType = EntityType.eBoomPlane;
            // Unlike dispose and autoHandle, this does not check the manager for null, so the
            // manager must exist before any BoomPlane is constructed.
            mEntityUniqueId = Ctx.mInstance.mBoomPlaneMgr.genNewStrId();

            mMovement = new BoomPlaneMovement(this);
            mAttack = new BoomPlaneAttack(this);
        }

        public override void dispose()
        {
            isMyShoot = false;
            if (Ctx.mInstance.mBoomPlaneMgr != null)
            {
                Ctx.mInstance.mBoomPlaneMgr.removeBoomPlane(this);
            }
            base.dispose();
        }

        public override void putInPool()
        {
            isMyShoot = false;
            if (Ctx.mInstance.mBoomPlaneMgr != null)
            {
                Ctx.mInstance.mBoomPlaneMgr.removeBoomPlane(this);
            }
            base.putInPool();
        }

        public override void autoHandle()
        {
            base.autoHandle();

            if (Ctx.mInstance.mBoomPlaneMgr != null)
            {
                Ctx.mInstance.mBoomPlaneMgr.addEntity(this);
            }
        }

        public override void initRender()
        {
            // A prefab path that is already valid is kept; the default applies only when none is
            // set.
            if (!isPrefabPathValid())
            {
                setPrefabPath("World/Model/BoomPlane.prefab");
            }

            if (mRender == null)
            {
                mRender = new BoomPlaneRender(this);
            }
            mRender.init();
        }

        public override bool canEatOther(BeingEntity other)
        {
            return false;
        }
        public override void setMoveSpeed(float value)
        {
        }

        public void setOwnerThisId(uint value) { mOwnerThisId = value; }
    }
}
