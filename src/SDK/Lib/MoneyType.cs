/*
 * Money kinds start at one, so eTicket is two and ePlastic three.
 */
namespace SDK.Lib
{
	public enum MoneyType
	{
		eMoney = 1,
		eTicket,
		ePlastic,
	}
}
