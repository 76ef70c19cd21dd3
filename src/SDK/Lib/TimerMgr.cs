/*
 * Keeps timers as objects of the base tick manager and passes a tick on only in eTM_Update, so
 * timers advance just once in the update pass, not in the other tick modes.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 定时器管理器，在 TickMgr 里，只在 eTM_Update 时推进定时器
    /// </summary>
    public class TimerMgr : TickObjectNoPriorityMgr
    {
        public TimerMgr()
        {
        }

        public void addTimer(TimerItemBase timer)
        {
            addObject(timer);
        }

        public void removeTimer(TimerItemBase timer)
        {
            removeObject(timer);
        }

        protected override void onExecAdvance(float delta, TickMode tickMode)
        {
            // A tick in any other mode returns here without touching the timers, so their delta is
            // not counted twice in one frame.
            if (tickMode == TickMode.eTM_Update)
            {
                base.onExecAdvance(delta, tickMode);
            }
        }
    }
}
