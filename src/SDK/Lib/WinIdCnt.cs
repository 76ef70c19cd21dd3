/*
 * Declares one member, eIdCnt, with the fixed underlying value 500.
 */
namespace SDK.Lib
{
    public enum WinIdCnt
    {
        eIdCnt = 500,
    }
}
