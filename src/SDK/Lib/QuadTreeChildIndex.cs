/*
 * Bit zero selects right and bit one selects top; eTOTAL equals four.
 */
namespace SDK.Lib
{
    public enum QuadTreeChildIndex
    {
        eLEFT_BOTTOM,
        eRIGHT_BOTTOM,
        eLEFT_TOP,
        eRIGHT_TOP,
        eTOTAL
    }
}
