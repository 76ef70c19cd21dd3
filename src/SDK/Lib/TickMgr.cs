/*
 * Tick manager whose addTick, removeTick and advance wrap the priority manager's add, remove and
 * advance directly; the priority defaults to 0.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 每帧由 AppRoot 推进，按优先级 tick 加入的对象
    /// </summary>
    public class TickMgr : TickObjectPriorityMgr
    {
        public TickMgr()
        {
        }

        public void addTick(ITickedObject tickObj, float priority = 0.0f)
        {
            addObject(tickObj, priority);
        }

        public void removeTick(ITickedObject tickObj)
        {
            removeObject(tickObj);
        }

        public void advance(float delta, TickMode tickMode)
        {
            onExecAdvance(delta, tickMode);
        }
    }
}
