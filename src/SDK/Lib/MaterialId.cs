/*
 * Three material ids, starting explicitly at zero, then one and two.
 */
namespace SDK.Lib
{
    public enum MaterialId
    {
        eMatIDMPlayer = 0,
        eMatIDOPlayer,
        eMatIDNPlayer,
    }
}
