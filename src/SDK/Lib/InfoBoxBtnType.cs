namespace SDK.Lib
{
    /// <summary>
    /// 提示框上点击的按钮
    /// </summary>
    public enum InfoBoxBtnType
    {
    }
}
