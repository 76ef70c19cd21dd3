/*
 * Makes the base class's priority insertion public through addObject, with the same deferral while
 * a tick pass is running.
 */
namespace SDK.Lib
{
    public class DelayPriorityHandleMgrBase : DelayNoOrPriorityHandleMgrBase
    {
        public DelayPriorityHandleMgrBase()
        {
            mTypeId = "DelayPriorityHandleMgrBase";
        }

        public void addObject(IDelayHandleItem obj, float priority)
        {
            addObjectByPriority(obj, priority);
        }
    }
}
