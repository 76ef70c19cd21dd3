/*
 * Renders a bullet-group entity as a fixed prefab with no plane or shadow sprite. Show and hide
 * change the game object's active state only when it differs, and transform updates copy just the
 * entity's position.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class FlyBulletFlockRender : PlayerRender
    {
        public FlyBulletFlockRender(SceneEntityBase entity_)
            : base(entity_)
        {
        }

        public override void onInit()
        {
            base.onInit();

            mResPath = "World/Model/FlyBulletBlockPlace.prefab";
            mPlaneSpritePath = string.Empty;
            mShadowSpritePath = string.Empty;
        }
        protected override void onSelfChanged()
        {
            base.onSelfChanged();
            if (!MacroDef.MOBILE_PLATFORM)
            {
                // On non-mobile builds the object is named with the entity id, which tells groups
                // apart in the hierarchy.
                setSelfName("Bullet Team "+mEntity.getThisId());
            }
        }
        public override void show()
        {
            if (false == IsVisible())
            {
                UtilApi.SetActive(mSelfGo, true);
            }
        }
        public override void hide()
        {
            if (IsVisible())
            {
                UtilApi.SetActive(mSelfGo, false);
            }
        }

        public override void attachToParentNode(EntityRenderBase render)
        {
            if (isSelfValid() && render.isSelfValid())
            {
                UtilApi.SetParent(selfGo, render.selfGo, false);
            }
        }

        public override void updateLocalTransform()
        {
            if (null != mSelfGo)
            {
                // Only position is synced. While mSelfGo is null the dirty flag stays set, so the
                // position is applied on a later update.
                if (mIsPosDirty)
                {
                    mIsPosDirty = false;
                    UtilApi.setPos(mSelfGo.transform, mEntity.getPos());
                }
            }
        }

    }
}
