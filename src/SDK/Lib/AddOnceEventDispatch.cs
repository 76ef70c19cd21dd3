/*
 * Adds a handler only when findHandle reports no match (-1), so repeated registrations leave a
 * single entry.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 同一个处理函数只添加一次
    /// </summary>
    public class AddOnceEventDispatch : EventDispatch
    {
        public override void addEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId, object luaTable, object luaFunction, uint luaEventId)
        {
            // The match compares only pThis, handle and eventId, so a second registration that
            // differs just in its Lua arguments is ignored.
            if (findHandle(pThis, handle, eventId) == -1)
            {
                base.addEventHandle(pThis, handle, eventId, luaTable, luaFunction, luaEventId);
            }
        }
    }
}
