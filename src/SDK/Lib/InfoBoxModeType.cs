namespace SDK.Lib
{
    /// <summary>
    /// 提示框的模式
    /// </summary>
    public enum InfoBoxModeType
    {
        eMode_2,
    }
}
