/*
 * Keeps one InsResBase per path and shares it among callers by reference count. The four public
 * getters differ only in sync or async loading and in taking C# delegates or a Lua table and
 * functions. All of them go through getAndLoad, which creates the resource on first request,
 * counts the caller, and either calls back at once or queues the callbacks. Each getter call needs
 * one matching unload, and the resource is removed and unloaded only when the count reaches zero.
 */
using LuaInterface;

namespace SDK.Lib
{
    /// <summary>
    /// 实例化资源管理基类：一个路径一个资源，按引用计数共享，计数为零时卸载
    /// </summary>
    public class InsResMgrBase
    {
        protected MDictionary<string, InsResBase> mPath2ResDic;

        public InsResMgrBase()
        {
            mPath2ResDic = new MDictionary<string, InsResBase>();
        }

        public void init()
        {
        }

        public void dispose()
        {
        }

        public InsResBase getRes(string path)
        {
            // getAndLoad and unload treat a null result as an unknown path.
            return mPath2ResDic[path];
        }

        public InsResBase getAndSyncLoad<T>(string path, InsResType insResType, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle) where T : InsResBase, new()
        {
            return getAndLoad<T>(path, false, handle, progressHandle, null, null, null);
        }

        public InsResBase getAndSyncLoad<T>(string path, InsResType insResType, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction) where T : InsResBase, new()
        {
            return getAndLoad<T>(path, false, null, null, luaTable, luaFunction, progressLuaFunction);
        }

        public InsResBase getAndAsyncLoad<T>(string path, InsResType insResType, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle) where T : InsResBase, new()
        {
            return getAndLoad<T>(path, true, handle, progressHandle, null, null, null);
        }

        public InsResBase getAndAsyncLoad<T>(string path, InsResType insResType, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction) where T : InsResBase, new()
        {
            return getAndLoad<T>(path, true, null, null, luaTable, luaFunction, progressLuaFunction);
        }

        // 已经加载结束的资源立即回调，否则加载结束时回调
        protected InsResBase getAndLoad<T>(string path, bool isAsync, MEventDispatchAction<IDispatchObject> handle, MEventDispatchAction<IDispatchObject> progressHandle, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction) where T : InsResBase, new()
        {
            InsResBase res = getRes(path);
            // Only the request that creates the entry starts the load; later requests for a path
            // that is still loading just add their callbacks.
            bool isNew = null == res;
            if (isNew)
            {
                res = new T();
                res.setPath(path);
                mPath2ResDic.add(path, res);
            }
            // The count rises on every request, whether the resource has finished loading or not;
            // e.g. two getAndAsyncLoad calls for one path leave the count at 2.
            res.getRefCountResLoadResultNotify().incRef();

            if (res.hasLoadEnd())
            {
                if (null != handle)
                {
                    // uniqueId is always 0 here, and any Lua callback is then invoked with the
                    // same resource through callLuaFunction.
                    handle(res, 0);
                }
                ResEventDispatch.callLuaFunction(luaTable, luaFunction, res);
            }
            else
            {
                res.getRefCountResLoadResultNotify().getLoadResEventDispatch().addEventHandle(null, handle, 0, luaTable, luaFunction, 0);
                res.getProgressEventDispatch().addEventHandle(null, progressHandle, 0, luaTable, progressLuaFunction, 0);
                if (isNew)
                {
                    res.load(isAsync);
                }
            }

            return res;
        }

        public void unload(string uniqueId, MEventDispatchAction<IDispatchObject> loadEventHandle)
        {
            InsResBase res = getRes(uniqueId);
            if (null != res)
            {
                res.getRefCountResLoadResultNotify().getLoadResEventDispatch().removeEventHandle(null, loadEventHandle);
                // Continuing the example, the first unload drops the count to 1 and keeps the
                // entry. The second reaches 0, removes the path and calls res.unload(), so a later
                // request creates and loads a fresh instance.
                if (0 == res.getRefCountResLoadResultNotify().decRef())
                {
                    mPath2ResDic.remove(uniqueId);
                    res.unload();
                }
            }
        }
    }
}
