/*
 * Two selectable members, implicitly numbered zero and one in declaration order.
 */
namespace SDK.Lib
{
	public enum IpSelect
	{
		IP_192_168_125_79,
		IP_192_168_125_254,
	}
}
