namespace SDK.Lib
{
    /// <summary>
    /// 帐号数据
    /// </summary>
    public class AccountData
    {
    }
}
