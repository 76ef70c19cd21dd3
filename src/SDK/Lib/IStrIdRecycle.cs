namespace SDK.Lib
{
    /// <summary>
    /// 按字符串 Id 放进缓存池的对象
    /// </summary>
    public interface IStrIdRecycle : IRecycle
    {
        string getBufferUniqueId();
    }
}
