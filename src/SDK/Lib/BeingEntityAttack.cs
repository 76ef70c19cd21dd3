/*
 * Attack part of a moving entity that holds only its owning entity.
 */
namespace SDK.Lib
{
    public class BeingEntityAttack
    {
        protected BeingEntity mEntity;

        public BeingEntityAttack(BeingEntity entity)
        {
            mEntity = entity;
        }
    }
}
