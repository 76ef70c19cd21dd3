namespace SDK.Lib
{
    /// <summary>
    /// 缓存池中对象的类型，转成 int 作为 NumIdPoolSys 的键
    /// </summary>
    public enum BufferType
    {
        eBT_None,
        eBT_SoundParam,
        eBT_InfoBoxParam,
    }
}
