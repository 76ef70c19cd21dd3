/*
 * Base for text resources; unlike the sibling resource classes, its constructor sets no resource
 * type.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 文本资源基类
    /// </summary>
    public class TextResBase : InsResBase
    {
        public TextResBase()
        {
        }
    }
}
