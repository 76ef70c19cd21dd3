/*
 * Render base for effects; it only passes its entity on to the base.
 */
namespace SDK.Lib
{
    public class EffectRenderBase : EntityRenderBase
    {
        public EffectRenderBase(SceneEntityBase entity)
            : base(entity)
        {
        }
    }
}
