/*
 * Eight table ids valued zero to seven; the blank lines skip no values, so eTableTotal is eight.
 */
namespace SDK.Lib
{
    public enum TableId
    {
        eTABLE_OBJECT = 0,
        eTABLE_SKILL,
        eTABLE_SPRITEANI,
        eTABLE_STATE,
        eTABLE_SHOP,
        eTABLE_MAP,

        eTABLE_NativeEffect,
        eTABLE_Effect,


        eTableTotal,
    }
}
