/*
 * One shared resource keyed by path, loaded through ResLoadMgr. load marks the state as loading
 * and requests mPath. onLoadEventHandle then records success through initImpl or records failure,
 * and fires the progress dispatcher and then the load-result dispatcher with this object. unload
 * returns the ResLoadMgr reference and resets the state.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 实例化资源基类：持有 ResLoadMgr 里 ResItem 的一个引用，由 InsResMgrBase 按引用计数共享
    /// </summary>
    public class InsResBase : IndexItemBase, IDispatchObject
    {
        public InsResType mInsResType;
        protected string mPath;
        protected string mPrefabName;
        protected RefCountResLoadResultNotify mRefCountResLoadResultNotify;
        protected ResEventDispatch mProgressEventDispatch;

        public InsResBase()
        {
            mPath = string.Empty;
            mPrefabName = string.Empty;
            mRefCountResLoadResultNotify = new RefCountResLoadResultNotify();
            mProgressEventDispatch = new ResEventDispatch();
        }

        public void setPath(string path)
        {
            mPath = path;
        }

        public RefCountResLoadResultNotify getRefCountResLoadResultNotify()
        {
            return mRefCountResLoadResultNotify;
        }

        public ResEventDispatch getProgressEventDispatch()
        {
            return mProgressEventDispatch;
        }

        public void load(bool isAsync)
        {
            // Marking the state as loading before the request lets unload() see that a ResLoadMgr
            // reference is held even before the result arrives.
            mRefCountResLoadResultNotify.getResLoadState().setLoading();
            LoadParam loadParam = Ctx.mInstance.mPoolSys.newObject<LoadParam>();
            loadParam.setPath(mPath);
            loadParam.mLoadNeedCoroutine = isAsync;
            loadParam.mResNeedCoroutine = isAsync;
            loadParam.mLoadEventHandle = onLoadEventHandle;
            Ctx.mInstance.mResLoadMgr.loadAsset(loadParam, true);
            // The LoadParam is handed back to PoolSys as soon as loadAsset returns; only this one
            // call uses it.
            Ctx.mInstance.mPoolSys.deleteObj(loadParam);
        }

        public void onLoadEventHandle(IDispatchObject dispObj, uint uniqueId)
        {
            ResItem resItem = dispObj as ResItem;
            if (resItem.hasSuccessLoaded())
            {
                mPrefabName = resItem.getPrefabName();
                // initImpl is where subclasses take what they need from resItem. The base version
                // is the only place that sets the success state, so overrides must call base or
                // hasSuccessLoaded() stays false.
                initImpl(resItem);
            }
            else
            {
                mRefCountResLoadResultNotify.getResLoadState().setFailed();
                // A failed load returns its ResLoadMgr reference at once; the failed state then
                // keeps unload() from returning it a second time.
                Ctx.mInstance.mResLoadMgr.unload(mPath, onLoadEventHandle);
            }

            // Fires on success and on failure alike: progress listeners first, then load-result
            // listeners, each receiving this object.
            mProgressEventDispatch.dispatchEvent(this);
            mRefCountResLoadResultNotify.getLoadResEventDispatch().dispatchEvent(this);
        }

        protected virtual void initImpl(ResItem res)
        {
            mRefCountResLoadResultNotify.getResLoadState().setSuccessLoaded();
        }

        public virtual void unload()
        {
            // 加载中的也要还回引用，失败的已经还过了
            if (hasSuccessLoaded() || ResLoadStateCV.eLoading == mRefCountResLoadResultNotify.getResLoadState().getResLoadState())
            {
                Ctx.mInstance.mResLoadMgr.unload(mPath, onLoadEventHandle);
            }
            mRefCountResLoadResultNotify.getResLoadState().reset();
        }

        public string getOrigPath()
        {
            return mPath;
        }

        /// <summary>
        /// The path doubles as the unique id, the same string InsResMgrBase uses as its dictionary
        /// key.
        /// </summary>
        public string getResUniqueId()
        {
            return mPath;
        }

        public string getPrefabName()
        {
            return mPrefabName;
        }

        public bool hasLoadEnd()
        {
            return mRefCountResLoadResultNotify.getResLoadState().hasLoadEnd();
        }

        public bool hasSuccessLoaded()
        {
            return mRefCountResLoadResultNotify.getResLoadState().hasSuccessLoaded();
        }

        public bool hasFailed()
        {
            return mRefCountResLoadResultNotify.getResLoadState().hasFailed();
        }
    }
}
