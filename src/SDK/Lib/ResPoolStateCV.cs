/*
 * Pool membership: zero when not in the pool, one when in it.
 */
namespace SDK.Lib
{
    public enum ResPoolStateCV
    {
        eRPS_NotInPool = 0,
        eRPS_InPool,
    }
}
