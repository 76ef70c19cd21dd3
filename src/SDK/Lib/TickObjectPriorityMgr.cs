/*
 * Ticks registered objects through the priority base on each onTick. It implements ITickedObject
 * itself, so managers can be nested; mIsClientDispose is only stored and returned.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 按优先级 tick 所有对象，自己也是一个被 tick 的对象
    /// </summary>
    public class TickObjectPriorityMgr : DelayPriorityHandleMgrBase, ITickedObject
    {
        protected bool mIsClientDispose;

        public TickObjectPriorityMgr()
        {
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

        protected virtual void onExecAdvance(float delta, TickMode tickMode)
        {
            tickObjects(delta, tickMode);
        }
    }
}
