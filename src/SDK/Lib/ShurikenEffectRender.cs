/*
 * Renders an effect entity by loading the prefab named in the native-effect table row for its
 * stored table id when the entity enters screen range, and releasing it when it leaves. Once the
 * loader's callback hands over the instance, updateLocalTransform copies the entity's position
 * plus a rotated table offset, its scale and its rotation onto it according to dirty flags. Scale
 * changes can be eased through an ActorScaleAnim instead of being applied at once. Resources are
 * released on leaving range, on destroy and on pooling.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class ShurikenEffectRender : EffectRenderBase
    {
        protected ShurikenParticleSystem mParticleSystem;
        protected int mTableId;
        protected AuxPrefabLoader mAuxPrefabLoader;
        protected ActorScaleAnim mActorScaleAnim;
        protected Vector3 mOffset;

        public ShurikenEffectRender(SceneEntityBase entity_) : base(entity_)
        {
            mOffset = UtilMath.ZeroVec3;
        }

        public override void setTableId(int tableId)
        {
            // The id is only stored here, because load looks up the table row later, so it must be
            // set before the effect first enters screen range.
            mTableId = tableId;
        }

        public override void setPntGo(GameObject pntGO_)
        {
            base.setPntGo(pntGO_);
        }

        public override void onEnterScreenRange()
        {
            // A non-null loader means a load was already started, so re-entering range does not
            // load again.
            if (mAuxPrefabLoader == null)
                load();
        }

        public override void onLeaveScreenRange()
        {
            releaseRes();
            selfGo = null;
        }

        public override void updateLocalTransform()
        {
            if (null == mSelfGo)
                return;

            if (mIsPosDirty)
                UtilApi.setPos(mSelfGo.transform, mEntity.getPos() + mEntity.getRotate() * mOffset);

            if (mIsScaleDirty)
            {
                mIsScaleDirty = false;

                if (mIsScaleAnim)
                    startScaleAnim();
                else
                    UtilApi.setScale(mSelfGo.transform, mEntity.getScale());
            }

            if (mIsRotDirty)
            {
                mIsRotDirty = false;
                UtilApi.setRot(mSelfGo.transform, mEntity.getRotate());
            }
        }

        public override void load()
        {
            string path = string.Empty;

            _nativeeffect_client_._nativeeffect_ data = Ctx.mInstance.mTableSys
                .getItem(TableId.eTABLE_NativeEffect, (uint)mTableId) as _nativeeffect_client_._nativeeffect_;
            path = data.Path;

            // Table offsets are divided by 100, so 150 becomes 1.5 units; z is never set and keeps
            // the zero from the constructor.
            mOffset.x = data.Offset / 100f;
            mOffset.y = data.Offsetup / 100f;

            // The loader is created once and then reused, while asyncLoad runs on every call.
            if (mAuxPrefabLoader == null)
            {
                mAuxPrefabLoader = AuxLoaderBase.newObject<AuxPrefabLoader>(path, true);
                mAuxPrefabLoader.setDestroySelf(true);
                mAuxPrefabLoader.setIsNeedInsRes(true);
                mAuxPrefabLoader.setIsInsNeedCoroutine(true);
                mAuxPrefabLoader.setIsInitOrientPos(true);
                mAuxPrefabLoader.setIsFakePos(true);
            }
            mAuxPrefabLoader.asyncLoad(path, onResLoaded, null);
        }

        public virtual void onResLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            // Takes the instantiated object from the loader as this render's object.
            selfGo = mAuxPrefabLoader.getGameObject();
        }

        protected override void onSelfChanged()
        {
            base.onSelfChanged();
            // The sorting layer is the effect base layer shifted by this render's layer depth.
            UtilApi.setRenderSortingLayerByActor(mSelfGo, mLayerDepth + (int)SceneLayerId.eEffectBase, true);
            UtilApi.setLayer(mSelfGo, mLayerName, true);
        }

        public override void onDestroy()
        {
            releaseRes();
            base.onDestroy();
        }

        public override void onPutInPool()
        {
            releaseRes();
            // Any running scale animation is stopped so a pooled instance does not keep animating.
            stopScaleAnim();
            base.onPutInPool();
        }

        protected virtual void releaseRes()
        {
            if (mAuxPrefabLoader != null)
            {
                UtilApi.SetParent(mSelfGo, null, true);
                mAuxPrefabLoader.deleteObject();
                mAuxPrefabLoader = null;
            }
        }

        protected void startScaleAnim()
        {
            if (mActorScaleAnim == null)
                mActorScaleAnim = new ActorScaleAnim();

            // Only x is compared. Growing from a pre-scale of 1 to 2 animates upward from 1, and
            // shrinking from 2 to 1 animates downward from 2, so it always starts at the previous
            // scale.
            if (mEntity.getPreScale().x < mEntity.getScale().x)
            {
                mActorScaleAnim.setMinValue(mEntity.getPreScale().x);
                mActorScaleAnim.setMaxValue(mEntity.getScale().x);
                mActorScaleAnim.setCurValue(mEntity.getPreScale().x);
                mActorScaleAnim.setNumIncOrDecAnimMode(NumIncOrDecAnimMode.eInc);
            }
            else
            {
                mActorScaleAnim.setMinValue(mEntity.getScale().x);
                mActorScaleAnim.setMaxValue(mEntity.getPreScale().x);
                mActorScaleAnim.setCurValue(mEntity.getPreScale().x);
                mActorScaleAnim.setNumIncOrDecAnimMode(NumIncOrDecAnimMode.eDec);
            }

            mActorScaleAnim.setSpeed(20.0f);
            mActorScaleAnim.setScaleAnimActor(mSelfGo);
            mActorScaleAnim.startAnim();
        }

        protected void stopScaleAnim()
        {
            if (mActorScaleAnim != null)
                mActorScaleAnim.stopAnim();
        }
    }
}
