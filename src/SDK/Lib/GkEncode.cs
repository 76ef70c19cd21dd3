namespace SDK.Lib
{
    /// <summary>
    /// 文本编码
    /// </summary>
    public enum GkEncode
    {
        eUTF8,
    }
}
