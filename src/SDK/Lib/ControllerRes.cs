/*
 * Instance resource that only tags itself with the controller resource type.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 动画控制器资源
    /// </summary>
    public class ControllerRes : InsResBase
    {
        public ControllerRes()
        {
            mInsResType = InsResType.eControllerRes;
        }
    }
}
