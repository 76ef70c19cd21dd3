/*
 * Per-frame callback contract; onTick receives the elapsed time and the tick mode.
 */
namespace SDK.Lib
{
    public interface ITickedObject : IDelayHandleItem
    {
        void onTick(float delta, TickMode tickMode);
    }
}
