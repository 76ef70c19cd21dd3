/*
 * Three timer kinds valued zero to two; eTimerTotla, three, is their count.
 */
namespace SDK.Lib
{
	public enum TimerType
    {
        eTickTimer,
        eOneSecTimer,
        eFiveSecTimer,
        eTimerTotla,
    }
}
