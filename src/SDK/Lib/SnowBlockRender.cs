/*
 * Render for a snow block that sets the base render's resource path to the snow block prefab.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 雪块的渲染：预制 SnowBlock
    /// </summary>
    public class SnowBlockRender : EntityRenderBase
    {
        public SnowBlockRender(SceneEntityBase entity)
            : base(entity)
        {
            mResPath = "World/Model/SnowBlock.prefab";
        }
    }
}
