/*
 * Closed is zero, Open one and Unknown two, so the default is Closed.
 */
namespace SDK.Lib
{
	public enum  State
	{
		Closed,
		Open,
		Unknown
	}
}
