/*
 * Task states: running zero, paused one, stopped two; the default is running.
 */
namespace SDK.Lib
{
	public enum eCoroutineTaskState
    {
        eRunning,
        ePaused,
        eStopped,
    }
}
