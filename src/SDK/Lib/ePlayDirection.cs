/*
 * ePositive is zero and eNegative one; the default is ePositive.
 */
namespace SDK.Lib
{
	public enum ePlayDirection
	{
	    ePositive,
		eNegative,
	}
}
