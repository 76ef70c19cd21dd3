namespace SDK.Lib
{
    /// <summary>
    /// Slots of Ctx.mProxyPull_GB/mProxyPush_GB by item: 2 object and shop, 3 social and chat,
    /// 4 team, 5 sign-in.
    /// </summary>
    public enum eGbItem
    {
        Shop = 2,
        Social = 3,
        Team = 4,
        Sign = 5,
    }
}
