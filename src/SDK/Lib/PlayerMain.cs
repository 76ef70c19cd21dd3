/*
 * The local player's own entity. The constructor builds its split-merge set, movement and attack
 * parts and takes an id from mPlayerMgr. autoHandle registers it as the hero and starts the camera
 * timer, while putInPool and dispose remove it and stop that timer. Each tick that changes its
 * position hands the camera a new waypoint.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 自己：分裂出的飞机在 mPlayerSplitMerge 里，移动时把位置交给镜头
    /// </summary>
    public class PlayerMain : Player
    {
        public PlayerSplitMerge mPlayerSplitMerge;
        protected float mMoveSpeedFactor;

        public PlayerMain()
        {
            mTypeId = "PlayerMain";
            mEntityType = EntityType.ePlayerMain;
            mMoveSpeedFactor = 1.0f;
            mPlayerSplitMerge = new PlayerSplitMerge(this);
            mMovement = new BeingEntityMovement(this);
            mAttack = new BeingEntityAttack(this);
            mEntityUniqueId = Ctx.mInstance.mPlayerMgr.genNewStrId();
        }

        public override void autoHandle()
        {
            base.autoHandle();
            Ctx.mInstance.mPlayerMgr.addHero(this);
            Ctx.mInstance.mCameraData.startCameraTimer();
        }

        public override void initRender()
        {
            if (!isPrefabPathValid())
            {
                setPrefabPath("World/Model/PlayerMainPlace.prefab");
            }

            if (null == mRender)
            {
                mRender = new PlayerRender(this);
            }
            mRender.init();
        }

        public override void onTick(float delta, TickMode tickMode)
        {
            // The position is captured before the base tick so movement can be detected by
            // comparing it with the position afterwards.
            Vector3 prePos = mPos;
            base.onTick(delta, tickMode);
            // A tick without movement adds no camera waypoint.
            if (prePos != mPos)
            {
                // 镜头跟随的路点：x、y 是位置，z 是速度
                Ctx.mInstance.mCameraData.setMovesItem(new Vector3(mPos.x, mPos.y, getMoveSpeed()));
            }
        }

        public override void putInPool()
        {
            Ctx.mInstance.mPlayerMgr.removeEntity(this);
            Ctx.mInstance.mCameraData.stopCameraTimer();
            base.putInPool();
        }

        public override void dispose()
        {
            Ctx.mInstance.mPlayerMgr.removeEntity(this);
            Ctx.mInstance.mCameraData.stopCameraTimer();
            base.dispose();
        }

        public Vector3 getFullPos()
        {
            return mPos;
        }

        public void setMoveSpeedFactor(float value)
        {
            mMoveSpeedFactor = value;
        }

        public override float getMoveSpeed()
        {
            // The effective speed is the base speed times the factor; for example, 5 × 1.5 gives
            // 7.5, and the default factor of 1 leaves it unchanged.
            return mMoveSpeed * mMoveSpeedFactor;
        }

        public void setScore(uint value)
        {
        }
    }
}
