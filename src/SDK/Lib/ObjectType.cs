/*
 * Kinds numbered one to seven; eCount aliases eDazzleLight, so both equal seven.
 */
namespace SDK.Lib
{
    public enum ObjectType
    {
		eModel = 1,
		eBullet,
		eTrail,
		eMoney,
		eGift,
		ePiece,
        eDazzleLight,
		eCount = eDazzleLight,
    }
}
