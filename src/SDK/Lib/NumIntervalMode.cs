/*
 * Two interval directions, increase at zero and decrease at one.
 */
namespace SDK.Lib
{
    public enum NumIntervalMode
    {
        eNIM_Inc,
        eNIM_Dec,
    }
}
