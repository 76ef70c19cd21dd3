/*
 * Kinds numbered one to seven; eCount becomes eight, one past eDazzleLight.
 */
namespace SDK.Lib
{
    public enum ObjectPanelType
    {
         	eModel = 1,
		eBullet,
		eTrail,
		eMoney,
		eGift,
		ePiece,
        eDazzleLight,
		eCount,
    }
}
