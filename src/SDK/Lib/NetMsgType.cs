namespace SDK.Lib
{
    /// <summary>
    /// NMT_Money is the wire number of money in plane.SetOneMoneyMsg.MoneyType.
    /// </summary>
    public enum NetMsgType
    {
        NMT_Money = 0,
    }
}
