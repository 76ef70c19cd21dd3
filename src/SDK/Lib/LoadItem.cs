/*
 * Loads one path either from Resources or as an AssetBundle, either synchronously inside load() or
 * in a coroutine started on CoroutineMgr. The result is then reported through mLoadEventHandle
 * with this object as the argument. The constructor copies the path and mode from a LoadParam but
 * not the handler, so mLoadEventHandle must be assigned before load().
 */
using System.Collections;

namespace SDK.Lib
{
    /// <summary>
    /// 一个路径的一次加载：Resources 的资源或 AssetBundle，同步或经帧循环异步
    /// </summary>
    public class LoadItem : IDispatchObject
    {
        public string mLoadPath;
        public string mPathNoExt;
        public ResPackType mResPackType;
        public bool mLoadNeedCoroutine;
        public UnityEngine.Object mObject;
        public UnityEngine.AssetBundle mAssetBundle;
        public MEventDispatchAction<IDispatchObject> mLoadEventHandle;

        public LoadItem(LoadParam param)
        {
            mLoadPath = param.mLoadPath;
            mPathNoExt = param.mPathNoExt;
            mResPackType = param.mResPackType;
            mLoadNeedCoroutine = param.mLoadNeedCoroutine;
        }

        public void load()
        {
            if (mLoadNeedCoroutine)
            {
                Ctx.mInstance.mCoroutineMgr.StartCoroutine(loadAsync());
            }
            else
            {
                if (ResPackType.eBundleType == mResPackType)
                {
                    // Bundles load from mPathNoExt, which LoadParam.setPath leaves equal to the
                    // full path for paths without an extension.
                    mAssetBundle = UnityEngine.AssetBundle.LoadFromFile(mPathNoExt);
                }
                else
                {
                    mObject = UnityEngine.Resources.Load(mPathNoExt);
                }
                // In the synchronous case the handler runs before load() returns.
                onLoaded();
            }
        }

        protected IEnumerator loadAsync()
        {
            if (ResPackType.eBundleType == mResPackType)
            {
                UnityEngine.AssetBundleCreateRequest req = UnityEngine.AssetBundle.LoadFromFileAsync(mPathNoExt);
                // Yielding the request resumes the coroutine once Unity has finished it, so the
                // result fields are filled one or more frames later.
                yield return req;
                mAssetBundle = req.assetBundle;
            }
            else
            {
                UnityEngine.ResourceRequest req = UnityEngine.Resources.LoadAsync(mPathNoExt);
                yield return req;
                mObject = req.asset;
            }
            onLoaded();
        }

        protected void onLoaded()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("LoadItem::onLoaded, path = {0}, success = {1}", mLoadPath, isSuccess()), LogTypeId.eLogResLoader);
            }
            mLoadEventHandle(this, 0);
        }

        public bool isSuccess()
        {
            // Success means either the bundle or the Resources object is non-null; a path that
            // loads nothing leaves both null.
            return null != mObject || null != mAssetBundle;
        }
    }
}
