namespace SDK.Lib
{
    /// <summary>
    /// Slots of Ctx.mProxyPull_GB by service: SERVER is rpc.Login, CONSOLE is plane.Plane.
    /// </summary>
    public enum GBProxyType
    {
        SERVER = 0,
        CONSOLE = 1,
    }
}
