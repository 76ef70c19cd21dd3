/*
 * Instance resource that tags itself with the skin resource type.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 蒙皮资源
    /// </summary>
    public class SkinRes : InsResBase
    {
        public SkinRes()
        {
            mInsResType = InsResType.eSkinRes;
        }
    }
}
