/*
 * Declares a stateless class whose constructor, init and dispose methods do no work.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 1v1 polo好友数据管理
    /// </summary>
    public class FriendData
    {
        public FriendData()
        {
        }

        public void init()
        {

        }

        public void dispose()
        {
        }

    }
}
