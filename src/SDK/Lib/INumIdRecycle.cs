namespace SDK.Lib
{
    /// <summary>
    /// 按 BufferType 放进缓存池的对象
    /// </summary>
    public interface INumIdRecycle : IRecycle
    {
        BufferType getBufferType();
    }
}
