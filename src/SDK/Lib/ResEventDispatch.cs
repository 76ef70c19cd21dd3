/*
 * Extends AddOnceEventDispatch with parallel lists of Lua tables and Lua functions. dispatchEvent
 * runs the C# handlers through the base first. It then calls each Lua function in order of
 * registration, passing the table stored at the same index. clearAllEventHandle empties both the
 * C# and the Lua lists.
 */
using LuaInterface;

namespace SDK.Lib
{
    /// <summary>
    /// 资源加载事件：同一处理函数只加一次；也调用 Lua 处理函数（Lua 表作第一个参数）
    /// </summary>
    public class ResEventDispatch : AddOnceEventDispatch
    {
        protected MList<LuaTable> mLuaTableList;
        protected MList<LuaFunction> mLuaFunctionList;

        public ResEventDispatch()
        {
            mLuaTableList = new MList<LuaTable>();
            mLuaFunctionList = new MList<LuaFunction>();
        }

        public override void addEventHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle, uint eventId, object luaTable, object luaFunction, uint luaEventId)
        {
            base.addEventHandle(pThis, handle, eventId, luaTable, luaFunction, luaEventId);
            // Duplicates are checked by function only, so adding the same function with a
            // different table keeps the first table. Both lists are always appended together,
            // which keeps their indexes paired.
            if (null != luaFunction && !mLuaFunctionList.Contains(luaFunction as LuaFunction))
            {
                mLuaTableList.Add(luaTable as LuaTable);
                mLuaFunctionList.Add(luaFunction as LuaFunction);
            }
        }

        public override void dispatchEvent(IDispatchObject dispatchObject)
        {
            base.dispatchEvent(dispatchObject);
            for (int i = 0; i < mLuaFunctionList.Count(); ++i)
            {
                callLuaFunction(mLuaTableList[i], mLuaFunctionList[i], dispatchObject);
            }
        }

        public void clearAllEventHandle()
        {
            clearEventHandle();
            mLuaTableList.Clear();
            mLuaFunctionList.Clear();
        }

        /// <summary>
        /// With a table, the table is passed as the first argument ahead of the dispatch object;
        /// without one, only the dispatch object is passed.
        /// </summary>
        public static void callLuaFunction(LuaTable luaTable, LuaFunction luaFunction, IDispatchObject dispatchObject)
        {
            if (null != luaFunction)
            {
                if (null != luaTable)
                {
                    luaFunction.Call(luaTable, dispatchObject);
                }
                else
                {
                    luaFunction.Call(dispatchObject);
                }
            }
        }
    }
}
