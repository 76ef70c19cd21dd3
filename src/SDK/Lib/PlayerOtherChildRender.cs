/*
 * Render for another player's child plane; it adds nothing to PlayerRender.
 */
namespace SDK.Lib
{
    public class PlayerOtherChildRender : PlayerRender
    {
        public PlayerOtherChildRender(SceneEntityBase entity)
            : base(entity)
        {
        }
    }
}
