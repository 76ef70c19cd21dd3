namespace SDK.Lib
{
    /// <summary>
    /// The proxy slot each command handler fills: the object handler uses 2, the sign-in handler 5.
    /// </summary>
    public enum BackLoadState
    {
        GO_INIT_ObjectCmd = 2,
        GO_INIT_SigninCmd = 5,
    }
}
