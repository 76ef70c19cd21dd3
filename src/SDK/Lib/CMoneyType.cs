namespace SDK.Lib
{
    /// <summary>
    /// Money kinds as the wire numbers them (plane.SetOneMoneyMsg.MoneyType): ticket 1, plastic 2.
    /// </summary>
    public enum CMoneyType
    {
        CMT_Ticket = 1,
        CMT_Plastic = 2,
    }
}
