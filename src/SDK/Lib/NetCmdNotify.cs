namespace SDK.Lib
{
    /// <summary>
    /// isStopNetHandle set (on disconnect) makes the command handlers skip the pushes they get;
    /// a successful login clears it.
    /// </summary>
    public class NetCmdNotify
    {
        public bool isStopNetHandle;
    }
}
