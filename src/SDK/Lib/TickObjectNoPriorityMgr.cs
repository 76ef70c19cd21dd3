/*
 * Ticks its items through the shared delayed-handle base, adding all of them at priority 0. It
 * also implements ITickedObject, so another manager can tick it in turn.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 按加入顺序 tick 所有对象
    /// </summary>
    public class TickObjectNoPriorityMgr : DelayNoOrPriorityHandleMgrBase, ITickedObject
    {
        protected bool mIsClientDispose;

        public TickObjectNoPriorityMgr()
        {
        }

        public void addObject(IDelayHandleItem obj)
        {
            addObjectByPriority(obj, 0.0f);
        }

        public void setClientDispose(bool isDispose)
        {
            mIsClientDispose = isDispose;
        }

        public bool isClientDispose()
        {
            return mIsClientDispose;
        }

        public void onTick(float delta, TickMode tickMode)
        {
            onExecAdvance(delta, tickMode);
        }

        /// <summary>
        /// Virtual so subclasses can add work around tickObjects.
        /// </summary>
        protected virtual void onExecAdvance(float delta, TickMode tickMode)
        {
            tickObjects(delta, tickMode);
        }
    }
}
