/*
 * Base class for prefab resources; it adds nothing beyond InsResBase.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 预制资源基类
    /// </summary>
    public class PrefabResBase : InsResBase
    {
        public PrefabResBase()
        {
        }
    }
}
