/*
 * Two zone choices, Zone_30 and Zone_31, valued zero and one.
 */
namespace SDK.Lib
{
	public enum ZoneSelect
	{
		Zone_30,
		Zone_31,
	}
}
