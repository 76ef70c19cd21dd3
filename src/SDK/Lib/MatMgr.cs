/*
 * Loads material resources by passing the path and type eMatRes to the base manager's generic
 * loaders and casting the result to MatRes. The sync variant accepts optional Lua callbacks, and
 * the async one takes C# handlers.
 */
using LuaInterface;

namespace SDK.Lib
{
    /// <summary>
    /// 材质资源管理
    /// </summary>
    public class MatMgr : InsResMgrBase
    {
        public MatMgr() : base()
        {
        }

        public MatRes getAndSyncLoadRes(string path, LuaTable luaTable = null, LuaFunction luaFunction = null, LuaFunction progressLuaFunction = null)
        {
            return (MatRes)getAndSyncLoad<MatRes>(path, InsResType.eMatRes, luaTable, luaFunction, progressLuaFunction);
        }

        public MatRes getAndAsyncLoadRes(string path, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            return (MatRes)getAndAsyncLoad<MatRes>(path, InsResType.eMatRes, handle, progressHandle);
        }
    }
}
