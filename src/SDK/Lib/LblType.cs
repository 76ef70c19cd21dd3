/*
 * Only eLblCommon is declared, so a default LblType is eLblCommon.
 */
namespace SDK.Lib 
{
    public enum  LblType
    {
		eLblCommon,
    }
}
