/*
 * Seven categories valued zero to six; eLTTotal equals seven, their count.
 */
namespace SDK.Lib
{
	public enum LangTypeId
	{
		eLTLog0,
		eMsgRoute1,
		eSelectHero2,
		eLogin3,
		eDZ4,
        eDebug5,
        eTuJian6,
		eLTTotal,
	}
}
