namespace SDK.Lib
{
    /// <summary>
    /// 会移动的实体的渲染：预制路径来自实体，飞机和影子的精灵
    /// </summary>
    public class BeingEntityRender : EntityRenderBase
    {
        protected string mPlaneSpritePath;
        protected string mPlaneSpriteName;
        protected string mShadowSpritePath;

        public BeingEntityRender(SceneEntityBase entity)
            : base(entity)
        {
        }

        public override void onInit()
        {
            base.onInit();
            mResPath = (mEntity as BeingEntity).getPrefabPath();
        }
    }
}
