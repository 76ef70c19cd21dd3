/*
 * Instance resource for binary data, tagged with the bytes resource type.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 二进制资源
    /// </summary>
    public class BytesRes : InsResBase
    {
        public BytesRes()
        {
            mInsResType = InsResType.eBytesRes;
        }
    }
}
