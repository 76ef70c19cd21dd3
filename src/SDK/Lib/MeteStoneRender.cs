/*
 * Renders a meteor-stone entity as a sprite whose image depends on whether its mMeteIndex belongs
 * to the local hero. The constructor picks a random signed rotation step. onInit resolves the
 * atlas and sprite name for the chosen image index and caches them in a shared map. Pooling hooks
 * switch the sprite, the animator and, in no-network debug builds, the 2D physics off and on.
 */
using UnityEngine;
namespace SDK.Lib
{
    public class MeteStoneRender : BeingEntityRender
    {
        public MeteStoneRender(SceneEntityBase entity_)
            : base(entity_)
        {
            // delta_angle is 0.1 times the first roll and is negated when the second roll is 50 or
            // below. For example, rang 2 and rand 30 give -0.2.
            int rang = UtilMath.RangeRandom(1, 3);
            delta_angle =  0.1f * rang;
            int rand = UtilMath.RangeRandom(1, 100);
            delta_angle = (rand > 50) ? delta_angle : -delta_angle;
        }

        public override void onInit()
        {
            base.onInit();
            // The casts need the entity to be a MeteStone.
            mResPath = ((BeingEntity)mEntity).getPrefabPath();
            isBling = ((MeteStone)mEntity).mIsBling;
            uint index = 2;
            // Image index 2 is for stones owned by the local hero and 1 for all others.
            if (Ctx.mInstance.mPlayerData.mHeroData.isMyself(((MeteStone)mEntity).mMeteIndex))
            {
                index = 2;
            }
            else
            {
                index = 1;
            }
            // meteAssetMap is keyed by image index. The first stone for an index stores a
            // PathInfo, and later stones find the key and derive the same values again.
            if (Ctx.mInstance.mPlayerData.mAssertPathData.meteAssetMap.ContainsKey(index))
            {
                PathInfo pathInfo = Ctx.mInstance.mPlayerData.mAssertPathData.meteAssetMap.value(index);
                string path = getStonePath(index);
                string filepre = UtilPath.getFilePathNoName(path);
                // The atlas is named after the folder part of the image path, and the sprite after
                // the file name without extension, for example ball_2.
                string atlaspath = string.Format("Atlas/{0}.asset", filepre);
                string spriteName = UtilPath.getFileNameNoExt(path);

                mPlaneSpritePath = atlaspath;
                mPlaneSpriteName = spriteName;

            }
            else
            {
                string path = getStonePath(index);
                string filepre = UtilPath.getFilePathNoName(path);
                string atlaspath = string.Format("Atlas/{0}.asset", filepre);
                string spriteName = UtilPath.getFileNameNoExt(path);

                PathInfo pathInfo = new PathInfo(atlaspath, spriteName, string.Empty);
                Ctx.mInstance.mPlayerData.mAssertPathData.meteAssetMap.add(index, pathInfo);
                mPlaneSpritePath = atlaspath;
                mPlaneSpriteName = spriteName;
            }
            UtilLogic.convFullPath2AtlasPathAndName(mPlaneSpritePath,ref mLayerDepth);
            mShadowSpritePath = string.Empty;

            
        }

        /// <summary>
        /// Index 1 and 2 map to their ball images, and any other index falls back to the index-1
        /// image.
        /// </summary>
        private string getStonePath(uint index)
        {

            string res = "DemoPics/scene/ball_1.png";
            switch (index)
            {
                case 1:
                    res = "DemoPics/scene/ball_1.png";
                    break;
                case 2:
                    res = "DemoPics/scene/ball_2.png";
                    break;
                default:
                    break;
            }
            return res;
        }

        protected override void onSelfChanged()
        {
            base.onSelfChanged();
            if (MacroDef.DEBUG_NOTNET)
            {
                // Debug builds attach a component that holds a reference back to the entity.
                AuxMeteStoneUserData userdata = UtilApi.AddComponent<AuxMeteStoneUserData>(selfGo);
                userdata.setUserData(mEntity);
            }
            if (!MacroDef.MOBILE_PLATFORM)
            {
                setSelfName("MeteStone "+mEntity.getThisId()+"-"+((MeteStone)mEntity).mMeteIndex);
            }
        }
        public override void updateLocalTransform()
        {
            // Each dirty flag is cleared before its value is copied from the entity. If mSelfGo is
            // null, every flag stays set until a later update.
            if (null != mSelfGo)
            {
                if (mIsPosDirty)
                {
                    mIsPosDirty = false;
                    UtilApi.setPos(mSelfGo.transform, mEntity.getPos());
                }
                if (mIsRotDirty)
                {
                    mIsRotDirty = false;
                    UtilApi.setRot(mSelfGo.transform, mEntity.getRotate());
                }
                if (mIsScaleDirty)
                {
                    mIsScaleDirty = false;
                    UtilApi.setScale(mSelfGo.transform, mEntity.getScale());
                }
            }

        }

        protected override void onResReturnToPool()
        {
            base.onResReturnToPool();

            if (null != mSelfGo)
            {
                // Pooled stones have their sprite renderer and animator disabled. In debug builds
                // the collider is also disabled and the Rigidbody2D removed.
                UtilApi.enableSpriteRenderComponentBySpriteRender(mEntityRenderCom.mSpriteRender, false);
                UtilApi.enableAnimatorComponentByAnimator(mEntityRenderCom.mModelAnimator, false);
                if (MacroDef.DEBUG_NOTNET)
                {
                    UtilApi.enableCollider2DByCollider<CircleCollider2D>(mEntityRenderCom.m2DCircleCollider, false);
                    UtilApi.deleteRigidbody2DComponent<Rigidbody2D>(selfGo);
                }
            }
        }

        protected override void onResGetFromPool()
        {
            base.onResGetFromPool();

            if (null != mSelfGo)
            {
                UtilApi.enableSpriteRenderComponentBySpriteRender(mEntityRenderCom.mSpriteRender, true);
                UtilApi.enableAnimatorComponentByAnimator(mEntityRenderCom.mModelAnimator, true);
                if (MacroDef.DEBUG_NOTNET)
                {
                    uint index = ((MeteStone)mEntity).mMeteIndex;
                    // The collider radius comes from the stone table row for mMeteIndex and is set
                    // before the collider is enabled.
                    _stone_client_._stone_ stone = ExcelManager.stone_stone[index];

                    UtilApi.setCircleCollider2DRadiusByCollider(mEntityRenderCom.m2DCircleCollider, stone.radius);
                    UtilApi.enableCollider2DByCollider<CircleCollider2D>(mEntityRenderCom.m2DCircleCollider, true);
                    UtilApi.addRigidbody2DComponent<Rigidbody2D>(selfGo, RigidbodySleepMode2D.NeverSleep);
                }
            }
        }

        private float angle;
        private float delta_angle;
        private float totaltime;
        private float scale = 0.4f;
        /// <summary>
        /// This default is replaced in onInit by the entity's mIsBling.
        /// </summary>
        private bool isBling = true;

        public override void onTick(float delta, TickMode tickMode)
        {
        }

        private void bling( float delta)
        {
            if (isBling)
            {
                // The check runs before delta is added, so deletion happens on the first call
                // after totaltime reaches 2.0.
                if (totaltime >= 2.0f)
                {
                    totaltime = 0;
                    mEntity.deleteObject();
                    return;
                }
                else
                {
                    totaltime += delta;
                }
                // The sprite flashes with a 0.2 second period and shows only in the latter half of
                // it. For example, totaltime 0.35 gives 0.15, which is above 0.1, so the sprite is
                // on.
                float curtime = totaltime % 0.2f;

                mEntityRenderCom.mSpriteRender.enabled = curtime > 0.1f;
            }
            else
            {
                mEntityRenderCom.mSpriteRender.enabled = true;
            }
        }

    }
}
