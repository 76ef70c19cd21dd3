/*
 * Render for player entities; it adds nothing to BeingEntityRender.
 */
namespace SDK.Lib
{
    public class PlayerRender : BeingEntityRender
    {
        public PlayerRender(SceneEntityBase entity)
            : base(entity)
        {
        }
    }
}
