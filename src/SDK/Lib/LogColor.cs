/*
 * Three severities valued zero to two; eLC_Count equals three, their count.
 */
namespace SDK.Lib
{
	public enum LogColor
	{
		eLC_LOG,
		eLC_WARN,
		eLC_ERROR,
		eLC_Count,
	}
}
