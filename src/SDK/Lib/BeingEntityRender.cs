/*
 * Render for a moving entity. On init it takes the prefab path from its entity. Each time the view
 * object changes it fills the sprite renderer from an atlas loader. The loader is returned to its
 * pool when the render is pooled or destroyed.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 会移动的实体的渲染：预制路径来自实体，视图的精灵来自飞机精灵的图集
    /// </summary>
    public class BeingEntityRender : EntityRenderBase
    {
        protected string mPlaneSpritePath;      // 图集路径
        protected string mPlaneSpriteName;
        protected string mShadowSpritePath;
        protected AuxUnityAtlasLoader mPlaneSpriteLoader;

        public BeingEntityRender(SceneEntityBase entity)
            : base(entity)
        {
        }

        public override void onInit()
        {
            base.onInit();
            // The entity has to be a BeingEntity; the as cast gives null for any other type.
            mResPath = (mEntity as BeingEntity).getPrefabPath();
        }

        protected override void onSelfChanged()
        {
            base.onSelfChanged();
            // Nothing is set when there is no atlas path or the view has no render component or
            // sprite renderer.
            if (!string.IsNullOrEmpty(mPlaneSpritePath) && null != mEntityRenderCom && null != mEntityRenderCom.mSpriteRender)
            {
                if (null == mPlaneSpriteLoader)
                {
                    // The atlas loader is created and loaded synchronously only once, then reused
                    // on later view changes; the sprite is looked up by name each time.
                    mPlaneSpriteLoader = AuxLoaderBase.newObject<AuxUnityAtlasLoader>(mPlaneSpritePath);
                    mPlaneSpriteLoader.syncLoad(mPlaneSpritePath);
                }
                mEntityRenderCom.mSpriteRender.sprite = mPlaneSpriteLoader.getSprite(mPlaneSpriteName);
            }
        }

        public override void onPutInPool()
        {
            releasePlaneSprite();
            base.onPutInPool();
        }

        public override void onDestroy()
        {
            releasePlaneSprite();
            base.onDestroy();
        }

        protected void releasePlaneSprite()
        {
            if (null != mPlaneSpriteLoader)
            {
                mPlaneSpriteLoader.deleteObject();
                // Clearing the field makes the next view change fetch a fresh loader.
                mPlaneSpriteLoader = null;
            }
        }
    }
}
