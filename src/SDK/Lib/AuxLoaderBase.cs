/*
 * Base for loaders that track one resource path, its load state and two dispatchers: one fired
 * when loading ends and one for progress. The four load overloads here only register handlers
 * through addLoadHandle; subclasses override them and start the actual load after calling the
 * base. Instances are taken from and returned to a pool through the static factory, keyed by
 * getBufferUniqueId. unload resets the state and drops all handlers.
 */
using LuaInterface;

namespace SDK.Lib
{
    /// <summary>
    /// 加载器基类：一个路径的加载状态、加载结束和进度事件（C# 或 Lua 处理函数），可放进按路径的缓存池
    /// </summary>
    public class AuxLoaderBase : GObject, IDispatchObject, IStrIdRecycle
    {
        protected string mPath;
        protected ResLoadState mResLoadState;
        protected ResEventDispatch mEvtHandle;
        protected ResEventDispatch mProgressEventDispatch;
        protected bool mIsNeedInsRes;       // 加载后是否实例化
        protected bool mIsDestroySelf;      // 卸载时是否销毁实例
        protected bool mIsInsNeedCoroutine; // 实例化是否放到下一帧
        protected bool mIsUsePool;

        /// <summary>
        /// Default settings: instantiate after loading, destroy the instance on unload, instantiate
        /// in the same frame, and no pool.
        /// </summary>
        protected AuxLoaderBase()
        {
            mPath = string.Empty;
            mResLoadState = new ResLoadState();
            mEvtHandle = new ResEventDispatch();
            mProgressEventDispatch = new ResEventDispatch();
            mIsNeedInsRes = true;
            mIsDestroySelf = true;
            mIsInsNeedCoroutine = false;
            mIsUsePool = false;
        }

        // 缓存池里有这个路径的加载器就取出来，否则新建
        public static T newObject<T>(string path, bool isUsePool = true) where T : AuxLoaderBase, new()
        {
            return StrIdBufferObjectFactory.newObject<T>(path, isUsePool);
        }

        // 放回缓存池，不用缓存池的直接销毁
        public void deleteObject()
        {
            StrIdBufferObjectFactory.deleteObject(this);
        }

        public virtual void dispose()
        {
            // dispose does the same work as unload, including any subclass override.
            unload();
        }

        public virtual void unload()
        {
            // Resetting the state lets the next load call record a new path and start again.
            mResLoadState.reset();
            mEvtHandle.clearAllEventHandle();
            mProgressEventDispatch.clearAllEventHandle();
        }

        public virtual string getOrigPath()
        {
            return mPath;
        }

        /// <summary>
        /// The base reports the clip kind; a subclass overrides this to report another.
        /// </summary>
        public virtual AuxMusicLoaderType getMusicLoaderType()
        {
            return AuxMusicLoaderType.eAMLT_Clip;
        }

        public void setDestroySelf(bool value)
        {
            mIsDestroySelf = value;
        }

        public void setIsNeedInsRes(bool value)
        {
            mIsNeedInsRes = value;
        }

        public void setIsInsNeedCoroutine(bool value)
        {
            mIsInsNeedCoroutine = value;
        }

        public virtual void syncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle = null, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            addLoadHandle(path, evtHandle, progressHandle, null, null, null);
        }

        public virtual void syncLoad(string path, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction = null)
        {
            addLoadHandle(path, null, null, luaTable, luaFunction, progressLuaFunction);
        }

        public virtual void asyncLoad(string path, MEventDispatchAction<IDispatchObject> evtHandle, MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            addLoadHandle(path, evtHandle, progressHandle, null, null, null);
        }

        public virtual void asyncLoad(string path, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction = null)
        {
            addLoadHandle(path, null, null, luaTable, luaFunction, progressLuaFunction);
        }

        protected void addLoadHandle(string path, MEventDispatchAction<IDispatchObject> evtHandle, MEventDispatchAction<IDispatchObject> progressHandle, LuaTable luaTable, LuaFunction luaFunction, LuaFunction progressLuaFunction)
        {
            // The path is recorded only while the state is invalid. For example, after
            // asyncLoad("a", h1) starts a load, asyncLoad("b", h2) keeps mPath "a" and only adds
            // h2 to the load of "a".
            if (isInvalid())
            {
                mPath = path;
            }
            // The same Lua table goes to both dispatchers; the end dispatcher gets luaFunction and
            // the progress one gets progressLuaFunction, both with event id 0.
            mEvtHandle.addEventHandle(null, evtHandle, 0, luaTable, luaFunction, 0);
            mProgressEventDispatch.addEventHandle(null, progressHandle, 0, luaTable, progressLuaFunction, 0);
        }

        public bool isInvalid()
        {
            // The prefab loader starts a new load only while this is true.
            return mResLoadState.isInvalid();
        }

        public bool hasLoadEnd()
        {
            return mResLoadState.hasLoadEnd();
        }

        public bool hasSuccessLoaded()
        {
            return mResLoadState.hasSuccessLoaded();
        }

        public bool hasFailed()
        {
            return mResLoadState.hasFailed();
        }

        public bool hasSuccessIns()
        {
            return mResLoadState.hasSuccessIns();
        }

        public void onStartLoad()
        {
            mResLoadState.setLoading();
        }

        public void onLoaded()
        {
            mResLoadState.setSuccessLoaded();
        }

        public void onFailed()
        {
            mResLoadState.setFailed();
        }

        /// <summary>
        /// Has the dispatcher callback signature so it can be handed on as a progress callback; it
        /// ignores its arguments and re-dispatches with this loader as the object.
        /// </summary>
        public void onProgressEventHandle(IDispatchObject dispObj, uint uniqueId)
        {
            mProgressEventDispatch.dispatchEvent(this);
        }

        // 缓存池按加载路径存取
        public string getBufferUniqueId()
        {
            return mPath;
        }

        public virtual void putInPool()
        {
            // Unlike unload, this keeps the load state and path, so a loader taken from the pool
            // again still reports its earlier result.
            mEvtHandle.clearAllEventHandle();
            mProgressEventDispatch.clearAllEventHandle();
        }

        public virtual void getFromPool()
        {
        }

        public void setIsUsePool(bool value)
        {
            mIsUsePool = value;
        }

        public bool isUsePool()
        {
            return mIsUsePool;
        }
    }
}
