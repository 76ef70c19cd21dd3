/*
 * Renders a score popup entity. Each tick it grows a child score object and raises it, then
 * deletes the entity once the scale passes 5. Position, rotation and scale from the entity are
 * copied onto the GameObject only when their dirty flags are set. While the resource sits in the
 * pool its sprite renderer and animator are switched off, and they are switched back on when it is
 * taken out.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class ScoreEffectRender : BeingEntityRender
    {
        /// <summary>
        /// Current uniform scale of the score object; 0.4 is also the value it resets to when the
        /// effect ends.
        /// </summary>
        private float scorescale = 0.4f;
        private float offset_y = 1;
        public ScoreEffectRender(SceneEntityBase entity_) : base(entity_)
        {

        }
        public override void onInit()
        {
            base.onInit();

            this.mResPath = (mEntity as BeingEntity).getPrefabPath();
        }

        protected override void onSelfChanged()
        {
            base.onSelfChanged();

            if (MacroDef.DEBUG_NOTNET)
            {
                // In debug builds this helper component links the GameObject back to its entity.
                AuxScoreEffectUserData auxUserData = UtilApi.AddComponent<AuxScoreEffectUserData>(this.selfGo);
                auxUserData.setUserData(mEntity);
            }

            if (!MacroDef.MOBILE_PLATFORM)
            {
                setSelfName("ScoreEffect " + mEntity.getThisId());
            }

        }
        public override void updateLocalTransform()
        {
            // With no GameObject yet, the dirty flags stay set, so pending values are applied once
            // it exists.
            if (null != this.mSelfGo)
            {
                if (this.mIsPosDirty)
                {
                    this.mIsPosDirty = false;
                    UtilApi.setPos(this.mSelfGo.transform, mEntity.getPos());
                }

                if (this.mIsRotDirty)
                {
                    this.mIsRotDirty = false;
                    UtilApi.setRot(this.mSelfGo.transform, mEntity.getRotate());
                }

                if (this.mIsScaleDirty)
                {
                    this.mIsScaleDirty = false;
                    UtilApi.setScale(mSelfGo.transform, mEntity.getScale());
                }
            }

        }

        protected override void onResReturnToPool()
        {
            base.onResReturnToPool();

            if (null != this.mSelfGo)
            {
                UtilApi.enableSpriteRenderComponentBySpriteRender(this.mEntityRenderCom.mSpriteRender, false);
                UtilApi.enableAnimatorComponentByAnimator(this.mEntityRenderCom.mModelAnimator, false);
            }
        }

        protected override void onResGetFromPool()
        {
            base.onResGetFromPool();

            if (null != this.mSelfGo)
            {
                UtilApi.enableSpriteRenderComponentBySpriteRender(this.mEntityRenderCom.mSpriteRender, true);
                UtilApi.enableAnimatorComponentByAnimator(this.mEntityRenderCom.mModelAnimator, true);
            }
        }

        public override void onTick(float delta, TickMode tickMode)
        {
            // The animation moves in fixed steps per tick whatever delta is, so its length depends
            // on the tick rate.
            Score();
        }

        void Score()
        {
            scorescale += 0.5f;
            offset_y += 0.3f;
            // Scale runs 0.9, 1.4 … 4.9 over nine ticks while offset_y reaches 3.7. On the tenth
            // tick the scale becomes 5.4, so both values are reset, applied, and the entity is
            // deleted.
            if (scorescale > 5)
            {
                scorescale = 0.4f;
                offset_y = 1;
                if (this.mEntityRenderCom != null && null != this.mEntityRenderCom.mScoreGo)
                {
                    this.mEntityRenderCom.mScoreGo.transform.localScale = new UnityEngine.Vector3(scorescale, scorescale, scorescale);
                    this.mEntityRenderCom.mScoreGo.transform.localPosition = new UnityEngine.Vector3(0, offset_y, 0);
                }
                mEntity.deleteObject();//处理完后删除
            }
            else
            {
                if (this.mEntityRenderCom != null && null != this.mEntityRenderCom.mScoreGo)
                {
                    this.mEntityRenderCom.mScoreGo.transform.localScale = new UnityEngine.Vector3(scorescale, scorescale, scorescale);
                    this.mEntityRenderCom.mScoreGo.transform.localPosition = new UnityEngine.Vector3(0, offset_y, 0);
                }
            }
        }
    }

}
