/*
 * Attack component for another player's child plane; it only passes the entity to
 * BeingEntityAttack.
 */
namespace SDK.Lib
{
    public class PlayerOtherChildAttack : BeingEntityAttack
    {
        public PlayerOtherChildAttack(BeingEntity entity)
            : base(entity)
        {
        }
    }
}
