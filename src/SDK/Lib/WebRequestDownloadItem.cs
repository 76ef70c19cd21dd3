/*
 * Downloads one file with a UnityWebRequest GET and feeds the result into the shared download-item
 * flow. load starts the downloadAsset coroutine, which sends the request, waits for it to finish
 * and then calls onWWWEnd. onWWWEnd copies the body into mBytes or mText, optionally writes it to
 * disk, marks the load state as success or failure and dispatches the finished event. The request
 * object is kept between these steps so that updateProgress can read it and reset can dispose it.
 */
using System;
using System.Collections;
using UnityEngine.Networking;

namespace SDK.Lib
{
    /// <summary>
    /// WebRequest下载项
    /// </summary>
    public class WebRequestDownloadItem : DownloadItem
    {
        /// <summary>
        /// Owned by this item from downloadAsset until reset disposes it. getUnityWebRequestFile
        /// exposes the same object, so callers should not hold it past a reset.
        /// </summary>
        protected UnityWebRequest mUnityWebRequestFile = null;

        /// <summary>
        /// Filled only on failure, with the response body text if there is any, and shown in the
        /// failure log.
        /// </summary>
        protected String mErrorStr = String.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WebRequestDownloadItem()
        {
            mUnityWebRequestFile = null;

            mErrorStr = string.Empty;
        }
        /// <summary>
        /// 重置
        /// </summary>
        public override void reset()
        {
            base.reset();

            // Disposing releases the request. Clearing the field then lets updateProgress and
            // getUnityWebRequestFile see that no request is active.
            if (null != mUnityWebRequestFile)
            {
                mUnityWebRequestFile.Dispose();
                mUnityWebRequestFile = null;
            }
        }

        /// <summary>
        /// 获取UnityWebRequest对象
        /// </summary>
        public override UnityWebRequest getUnityWebRequestFile()
        {
            return mUnityWebRequestFile;
        }

        /// <summary>
        /// 加载
        /// </summary>
        public override void load()
        {
            // base.load runs before the coroutine is started, so whatever it prepares is finished
            // before downloadAsset begins.
            base.load();
            Ctx.mInstance.mCoroutineMgr.StartCoroutine(downloadAsset());
        }
        /// <summary>
        /// 下载资源对象------------------协程函数
        /// </summary>
        protected override IEnumerator downloadAsset()
        {
            // Both branches build the same GET request from mDownloadVerPath; the pack type only
            // changes which path is logged.
            if (ResPackType.eBundleType == mResPackType)
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("WebRequestDownloadItem::downloadAsset, download AssetBundles, DownloadNoVerPath = {0}", mDownloadNoVerPath), LogTypeId.eLogDownload);
                }
                
                mUnityWebRequestFile = UnityWebRequest.Get(mDownloadVerPath);
            }
            else//eCommonType类型的文件
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("WebRequestDownloadItem::downloadAsset, download CommonFile, DownloadVerPath = {0}", mDownloadVerPath), LogTypeId.eLogDownload);
                }

                mUnityWebRequestFile = UnityWebRequest.Get(mDownloadVerPath);
            }

            if (MacroDef.ENABLE_LOG)
            {
                if (null != mUnityWebRequestFile)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("WebRequestDownloadItem::downloadAsset, front, www not null, path = {0}", mLoadPath), LogTypeId.eLogDownload);
                    logInfo();
                }
                else
                {
                    Ctx.mInstance.mLogSys.log(string.Format("WebRequestDownloadItem::downloadAsset, front, www is null, path = {0}", mLoadPath), LogTypeId.eLogDownload);
                    logInfo();
                }
            }

            // The coroutine pauses here until the request completes, whether it succeeded or
            // failed; onWWWEnd then decides which it was.
            yield return mUnityWebRequestFile.Send();

            if (MacroDef.ENABLE_LOG)
            {
                if (null != mUnityWebRequestFile)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("WebRequestDownloadItem::downloadAsset, back, www not null, path = {0}", mLoadPath), LogTypeId.eLogDownload);
                    logInfo();
                }
                else
                {
                    Ctx.mInstance.mLogSys.log(string.Format("WebRequestDownloadItem::downloadAsset, back, www is null, path = {0}", mLoadPath), LogTypeId.eLogDownload);
                    logInfo();
                }
            }

            onWWWEnd();
        }
        protected override void onWWWEnd()
        {
            // Success needs a request object and a passing UtilApi check. Anything else, including
            // a null request, goes to the failure branch.
            if (null != mUnityWebRequestFile && UtilApi.isUnityWebRequestLoadedSuccess(mUnityWebRequestFile))
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("DownloadItem::onWWWEnd, success, path = {0}", mLoadPath), LogTypeId.eLogDownload);
                }

                if (ResPackType.eBundleType == mResPackType)
                {
                    // The body is taken only when the handler reports done and holds non-empty
                    // data or text. Bytes win whenever data is non-null, so an empty but non-null
                    // byte array paired with non-empty text still sets mBytes to that empty array.
                    if (mUnityWebRequestFile.downloadHandler.isDone)
                    {
                        if ((null != mUnityWebRequestFile.downloadHandler.data && mUnityWebRequestFile.downloadHandler.data.Length > 0) || (null != mUnityWebRequestFile.downloadHandler.text && mUnityWebRequestFile.downloadHandler.text.Length > 0))
                        {
                            if (null != mUnityWebRequestFile.downloadHandler.data)
                            {
                                mBytes = mUnityWebRequestFile.downloadHandler.data;
                            }
                            else if (null != mUnityWebRequestFile.downloadHandler.text)
                            {
                                mText = mUnityWebRequestFile.downloadHandler.text;
                            }
                        }
                    }

                    // writeFile depends only on mIsWriteFile, so it runs even when no body was
                    // stored above.
                    if (mIsWriteFile)
                    {
                        writeFile();
                    }
                }
                else
                {
                    // Common files go through exactly the same copy-and-write steps as bundles.
                    if (mUnityWebRequestFile.downloadHandler.isDone)
                    {
                        if ((null != mUnityWebRequestFile.downloadHandler.data && mUnityWebRequestFile.downloadHandler.data.Length > 0) || (null != mUnityWebRequestFile.downloadHandler.text && mUnityWebRequestFile.downloadHandler.text.Length > 0))
                        {
                            if (null != mUnityWebRequestFile.downloadHandler.data)
                            {
                                mBytes = mUnityWebRequestFile.downloadHandler.data;
                            }
                            else if (null != mUnityWebRequestFile.downloadHandler.text)
                            {
                                mText = mUnityWebRequestFile.downloadHandler.text;
                            }
                        }
                    }

                    if (mIsWriteFile)
                    {
                        writeFile();
                    }
                }

                // The state is marked successful before the event below is dispatched, so
                // listeners read the final state.
                mRefCountResLoadResultNotify.getResLoadState().setSuccessLoaded();
            }
            else
            {
                // On failure the response body, if any, becomes mErrorStr. A null request or an
                // empty body leaves the earlier value, which starts as an empty string.
                if (null != mUnityWebRequestFile && null != mUnityWebRequestFile.downloadHandler && !String.IsNullOrEmpty(mUnityWebRequestFile.downloadHandler.text))
                {
                    mErrorStr = mUnityWebRequestFile.downloadHandler.text;
                }

                mRefCountResLoadResultNotify.getResLoadState().setFailed();

                if (MacroDef.ENABLE_LOG)
                {
                    if (null != mUnityWebRequestFile)
                    {
                        Ctx.mInstance.mLogSys.log(string.Format("WebRequestDownloadItem::onWWWEnd, fail, www not null, path = {0} errorstr = {1}", mLoadPath, mErrorStr), LogTypeId.eLogDownload);
                    }
                    else
                    {
                        Ctx.mInstance.mLogSys.log(string.Format("WebRequestDownloadItem::onWWWEnd, fail, www is null, path = {0} errorstr = {1}", mLoadPath, mErrorStr), LogTypeId.eLogDownload);
                    }
                }
            }

            // Dispatched on both success and failure, passing this item so listeners can read
            // mBytes, mText or the load state.
            mRefCountResLoadResultNotify.getLoadResEventDispatch().dispatchEvent(this);
        }

        protected override void updateProgress()
        {
            if (null != mUnityWebRequestFile)
            {
                // downloadProgress runs from 0 to 1. Without a request, the previous mLoadProgress
                // is left unchanged before the base update.
                mLoadProgress = mUnityWebRequestFile.downloadProgress;
            }

            base.updateProgress();
        }
    }
}
