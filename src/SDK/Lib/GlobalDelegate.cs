/*
 * Holds one shared dispatcher per game-wide event, such as login result, chat, mail and camera
 * changes, so modules can subscribe and fire without referencing each other. Every dispatcher is
 * created in the constructor, so the fields are non-null from then on unless they are reassigned.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 全局事件分发器
    /// </summary>
    public class GlobalDelegate
    {
        public AddOnceEventDispatch mLoginResultDispatch;
        public AddOnceEventDispatch mGameBoxLoadedDispatch;
        public AddOnceEventDispatch mMainChildChangedDispatch;
        public AddOnceEventDispatch mCameraOrientChangedDispatch;
        public AddOnceEventDispatch mAddChatUserDispatch;
        public AddOnceEventDispatch mAddChatMsgDispatch;
        public AddOnceEventDispatch mNewMailGetDispatch;
        public AddOnceEventDispatch mAddNewMailDispatch;
        public AddOnceEventDispatch mOpenOneMailDispatch;
        public AddOnceEventDispatch mDeleteMailDispatch;
        public AddOnceEventDispatch mAllMailReadedDispatch;

        public GlobalDelegate()
        {
            mLoginResultDispatch = new AddOnceEventDispatch();
            mGameBoxLoadedDispatch = new AddOnceEventDispatch();
            mMainChildChangedDispatch = new AddOnceEventDispatch();
            mCameraOrientChangedDispatch = new AddOnceEventDispatch();
            mAddChatUserDispatch = new AddOnceEventDispatch();
            mAddChatMsgDispatch = new AddOnceEventDispatch();
            mNewMailGetDispatch = new AddOnceEventDispatch();
            mAddNewMailDispatch = new AddOnceEventDispatch();
            mOpenOneMailDispatch = new AddOnceEventDispatch();
            mDeleteMailDispatch = new AddOnceEventDispatch();
            mAllMailReadedDispatch = new AddOnceEventDispatch();
        }

        /// <summary>
        /// This is the only subscribe helper. Other events are reached through their public fields,
        /// e.g. mAddChatMsgDispatch.addEventHandle(pThis, handle). pThis, the ICalleeObject owning
        /// the handler, is passed on unchanged.
        /// </summary>
        public void addMainChildChangedHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle)
        {
            mMainChildChangedDispatch.addEventHandle(pThis, handle);
        }
    }
}
