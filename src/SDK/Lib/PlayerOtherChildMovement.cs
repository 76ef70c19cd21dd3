/*
 * Movement component for another player's child plane; it only passes the entity to
 * BeingEntityMovement.
 */
namespace SDK.Lib
{
    public class PlayerOtherChildMovement : BeingEntityMovement
    {
        public PlayerOtherChildMovement(SceneEntityBase entity)
            : base(entity)
        {
        }
    }
}
