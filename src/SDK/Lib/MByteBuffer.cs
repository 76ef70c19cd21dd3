namespace SDK.Lib
{
    /// <summary>
    /// 字节缓冲（ShareData 缓存发送请求包用）
    /// </summary>
    public class MByteBuffer
    {
    }
}
