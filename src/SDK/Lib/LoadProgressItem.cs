/*
 * Progress entry that only stores the delayed-removal flag, which is false until it is set.
 */
namespace SDK.Lib
{
    /// <summary>
    /// LoadProgressMgr 里的一项加载进度
    /// </summary>
    public class LoadProgressItem : IDelayHandleItem
    {
        protected bool mIsClientDispose;

        public void setClientDispose(bool isDispose)
        {
            mIsClientDispose = isDispose;
        }

        public bool isClientDispose()
        {
            return mIsClientDispose;
        }
    }
}
