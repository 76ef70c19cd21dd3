/*
 * Three click reporting modes, None, Always and BasedOnDelta, valued zero to two.
 */
namespace SDK.Lib
{
	public enum MClickNotification
	{
		None,
		Always,
		BasedOnDelta
	}
}
