/*
 * Seven body parts from head to hand; eModelTotal is eModelHand plus one, seven.
 */
namespace SDK.Lib
{
    public enum PlayerModelType
    {
        eModelHead,

        eModelChest,

        eModelWaist,

        eModelLeg,

        eModelFoot,

        eModelArm,

        eModelHand,

        eModelTotal = eModelHand + 1,
    }
}
