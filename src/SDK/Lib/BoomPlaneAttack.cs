/*
 * Attack component for boom planes that adds nothing to the base attack behaviour.
 */
using SDK.Lib;


namespace SDK.Lib
{
    public class BoomPlaneAttack : BeingEntityAttack
    {

        public BoomPlaneAttack(BeingEntity entity)
            : base(entity)
        {

        }
    }
}
