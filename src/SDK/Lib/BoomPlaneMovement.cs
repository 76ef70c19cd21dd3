/*
 * Movement component for boom planes, whose tick only runs the base movement update.
 */
using UnityEngine;
using SDK.Lib;

namespace SDK.Lib
{
    public class BoomPlaneMovement : BeingEntityMovement
    {
        public BoomPlaneMovement(SceneEntityBase entity)
            :base(entity)
        {

        }

        public override void onTick(float delta, TickMode tickMode)
        {
            base.onTick(delta, tickMode);
        }
    }
}
