/*
 * Two values, Enable and Disable, for a trigger's state.
 */
namespace AudioStudio
{
    public enum TriggerState
    {
        Enable,
        Disable,
    }
}
