/*
 * Keeps one ResItem per path in mPath2Res and at most one in-flight LoadItem per path in
 * mPath2LoadItem. loadAsset counts a reference and either calls the handler at once or queues it
 * and starts a single load. onLoadEventHandle fills the ResItem and notifies everything queued.
 * unload removes a handler and, when the count reaches zero, drops and unloads the item.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 资源加载管理：一个路径一个 ResItem，按引用计数共享，计数为零时卸载
    /// </summary>
    public class ResLoadMgr
    {
        protected ResLoadData mResLoadData;

        public ResLoadMgr()
        {
            mResLoadData = new ResLoadData();
        }

        public void init()
        {
        }

        public void dispose()
        {
        }

        public ResItem getResource(string path)
        {
            // MDictionary returns null for an unknown path instead of throwing, which is what the
            // callers' null checks rely on.
            return mResLoadData.mPath2Res[path];
        }

        // 加载结束时用 ResItem 调用 param.mLoadEventHandle，已经结束的立即调用
        public void loadAsset(LoadParam param, bool isCheckDep)
        {
            ResItem resItem = getResource(param.mLoadPath);
            if (null == resItem)
            {
                // Bundle-type loads get a BundleResItem; every other type gets a plain ResItem.
                resItem = ResPackType.eBundleType == param.mResPackType ? new BundleResItem() : new ResItem();
                resItem.setLoadParam(param);
                mResLoadData.mPath2Res.add(param.mLoadPath, resItem);
            }
            // Every call counts a reference, including calls for a resource already loaded, so
            // each loadAsset needs one matching unload.
            resItem.getRefCountResLoadResultNotify().incRef();

            if (resItem.hasLoadEnd())
            {
                if (null != param.mLoadEventHandle)
                {
                    // Called synchronously with uniqueId 0.
                    param.mLoadEventHandle(resItem, 0);
                }
            }
            else
            {
                // The handler waits on the item's dispatcher. A LoadItem is created only when none
                // is in flight for the path, so concurrent requests share one load.
                resItem.getRefCountResLoadResultNotify().getLoadResEventDispatch().addEventHandle(null, param.mLoadEventHandle);
                if (!mResLoadData.mPath2LoadItem.ContainsKey(param.mLoadPath))
                {
                    LoadItem loadItem = new LoadItem(param);
                    loadItem.mLoadEventHandle = onLoadEventHandle;
                    mResLoadData.mPath2LoadItem.add(param.mLoadPath, loadItem);
                    loadItem.load();
                }
            }
        }

        public void onLoadEventHandle(IDispatchObject dispObj, uint uniqueId)
        {
            LoadItem loadItem = dispObj as LoadItem;
            // The LoadItem is removed first, so any later request for this path will start a new
            // load.
            mResLoadData.mPath2LoadItem.remove(loadItem.mLoadPath);
            ResItem resItem = getResource(loadItem.mLoadPath);

            if (null == resItem)
            {
                // 加载中已经全部卸载
                if (null != loadItem.mAssetBundle)
                {
                    // Unload(true) also destroys any objects already loaded from the bundle.
                    loadItem.mAssetBundle.Unload(true);
                }
            }
            else
            {
                // init runs before the dispatch so that handlers see the final load state and
                // object.
                resItem.init(loadItem);
                resItem.getRefCountResLoadResultNotify().getLoadResEventDispatch().dispatchEvent(resItem);
            }
        }

        public void unload(string uniqueId, MEventDispatchAction<IDispatchObject> loadEventHandle)
        {
            ResItem resItem = getResource(uniqueId);
            if (null != resItem)
            {
                resItem.getRefCountResLoadResultNotify().getLoadResEventDispatch().removeEventHandle(null, loadEventHandle);
                // For example, two loadAsset calls followed by one unload leave a count of 1, and
                // the item is kept; the second unload reaches 0, which removes and unloads it.
                if (0 == resItem.getRefCountResLoadResultNotify().decRef())
                {
                    mResLoadData.mPath2Res.remove(uniqueId);
                    resItem.unload();
                }
            }
        }
    }
}
