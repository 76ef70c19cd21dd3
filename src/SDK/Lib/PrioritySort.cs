/*
 * Two sort orders, less at zero and greater at one.
 */
namespace SDK.Lib
{
	public enum PrioritySort
	{
        ePS_Less,
        ePS_Great,
	}
}
