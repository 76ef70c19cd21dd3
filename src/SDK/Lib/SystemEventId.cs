/*
 * Focus is zero and pause one; eSEI_Total, two, counts the events.
 */
namespace SDK.Lib
{
	public enum SystemEventId
	{
        eSEI_FOCUS=0,
        eSEI_PAUSE,
        eSEI_Total,
	}
}
