/*
 * Render for the boom plane that adds nothing beyond the moving-entity render.
 */
namespace SDK.Lib
{
    public class BoomPlaneRender : BeingEntityRender
    {
        public BoomPlaneRender(SceneEntityBase entity)
            : base(entity)
        {
        }
    }
}
