namespace SDK.Lib
{
    /// <summary>
    /// 主角主数据
    /// </summary>
    public class t_MainUserData
    {
    }
}
