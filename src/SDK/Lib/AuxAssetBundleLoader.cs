/*
 * Loads an asset bundle through the shared resource load manager and reads the text or bytes of
 * TextAsset entries from it. syncLoad issues a non-coroutine load request only while the loader is
 * invalid; if loading has already ended, it replays the completion callback instead.
 * onAssetBundleLoaded keeps the resulting bundle item and marks the loader loaded or failed,
 * releasing a failed item at once. It then notifies the caller's handler. unload releases any held
 * item before the base cleanup runs.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class AuxAssetBundleLoader : AuxLoaderBase
    {
        protected BundleResItem mBundleResItem = null;

        public AuxAssetBundleLoader() {
            mBundleResItem = null;
        }

        public override void dispose() {
            base.dispose();
            mBundleResItem = null;
        }

        #region
        public int getAssetBundlesItemCount()
        {
            // Unlike getText and getBytes, this does not check for a missing bundle item, so it
            // needs a completed successful load first.
            return mBundleResItem.getAllAssetNames().Length;
        }

        public string getText(string resName)
        {
            // Stays empty when nothing is loaded or when resName does not resolve to a TextAsset.
            string result = string.Empty;
            TextAsset txtRes = null;
            if(null != mBundleResItem)
            {
                txtRes = (mBundleResItem.getObject(resName) as TextAsset);
                if (null != txtRes)
                {
                    result = txtRes.text;
                }
            }

            return result;
        }

        public byte[] getBytes(string resName)
        {
            byte[] result = null;
            TextAsset txtRes = null;
            if (null != mBundleResItem)
            {
                txtRes = (mBundleResItem.getObject(resName) as TextAsset);
                if (null != txtRes)
                {
                    result = txtRes.bytes;
                }
            }

            return result;
        }
        #endregion

        #region override
        public override void syncLoad(string path,
                                     MEventDispatchAction<IDispatchObject> evtHandle,
                                     MEventDispatchAction<IDispatchObject> progressHandle = null)
        {
            base.syncLoad(path,
                          evtHandle,
                          progressHandle);

            // A loader that has already finished skips the request and calls onAssetBundleLoaded
            // with a null object, which only re-notifies mEvtHandle.
            if(isInvalid())
            {
                onStartLoad();
                LoadParam loadParam = Ctx.mInstance.mPoolSys.newObject<LoadParam>();
                loadParam.setPath(path);
                loadParam.mLoadPath = path;
                loadParam.mLoadNeedCoroutine = false;
                loadParam.mResNeedCoroutine = false;
                loadParam.mLoadEventHandle = new MEventDispatchAction<IDispatchObject>(onAssetBundleLoaded);
                Ctx.mInstance.mResLoadMgr.loadAsset(loadParam, true);
                // The pooled parameter object goes back to the pool right after loadAsset returns.
                Ctx.mInstance.mPoolSys.deleteObj(loadParam);
            }
            else if(hasLoadEnd())
            {
                onAssetBundleLoaded(null, 0);
            }
        }
        #endregion

        #region 
        public void onAssetBundleLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            if(null != dispObj)
            {
                mBundleResItem = dispObj as BundleResItem;
                if(mBundleResItem.hasSuccessLoaded())
                {
                    onLoaded();
                }else if(mBundleResItem.hasFailed())
                {
                    onFailed();
                    // Releases the failed item by its unique id, naming the same callback method
                    // used for loading. Clearing the field afterwards makes getText and getBytes
                    // return empty or null.
                    Ctx.mInstance.mResLoadMgr.unload(mBundleResItem.getResUniqueId(),
                                                     new MEventDispatchAction<IDispatchObject>(onAssetBundleLoaded));
                    mBundleResItem = null;
                }
            }

            // Runs on success, on failure and on the replay path with a null object.
            if(null != mEvtHandle)
            {
                mEvtHandle.dispatchEvent(this);
            }
        }
        #endregion

        #region 
        public override void unload()
        {
            if(null != mBundleResItem)
            {
                Ctx.mInstance.mResLoadMgr.unload(mBundleResItem.getResUniqueId(),
                                                 new MEventDispatchAction<IDispatchObject>(onAssetBundleLoaded));
                mBundleResItem = null;
            }
            base.unload();
        }
        #endregion
    }
}
