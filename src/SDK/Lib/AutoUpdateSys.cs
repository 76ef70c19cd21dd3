/*
 * Chains the update steps through VersionSys callbacks. startAutoUpdate loads the mini version
 * file. onWebMiniLoaded then either stops, shows the app download form, or loads the version file.
 * onWebVerLoaded downloads every file whose MD5 differs from the local record. onFileDownloaded
 * counts results in mFileGroup until every file has reported, and onAllDownloaded saves the new
 * version files only if none failed. onUpdateEnd fires mUpdateEndDispatch, and listeners read the
 * error code to learn how the run went.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 自动更新：比对网上的版本，下载变了的文件到可写目录，结束时分发更新结束事件
    /// </summary>
    public class AutoUpdateSys
    {
        protected FileGroup mFileGroup;
        protected AddOnceEventDispatch mUpdateEndDispatch;
        protected AutoUpdateErrorInfo mAutoUpdateErrorInfo;

        public AutoUpdateSys()
        {
            mFileGroup = new FileGroup();
            mUpdateEndDispatch = new AddOnceEventDispatch();
            mAutoUpdateErrorInfo = new AutoUpdateErrorInfo();
        }

        public void init()
        {
        }

        public FileGroup getFileGroup()
        {
            return mFileGroup;
        }

        public AddOnceEventDispatch getUpdateEndDispatch()
        {
            return mUpdateEndDispatch;
        }

        public AutoUpdateErrorCode getAutoUpdateErrorCode()
        {
            return mAutoUpdateErrorInfo.getErrorCode();
        }

        public void startAutoUpdate()
        {
            // Resets the error code and the file group so a repeated run starts clean.
            mAutoUpdateErrorInfo.setErrorCode(AutoUpdateErrorCode.eErrorNo);
            mFileGroup.reset();
            Ctx.mInstance.mVersionSys.mMiniLoadResultDispatch.addEventHandle(null, onWebMiniLoaded);
            Ctx.mInstance.mVersionSys.loadWebMiniVerFile();
        }

        public void onWebMiniLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            VersionSys versionSys = Ctx.mInstance.mVersionSys;
            // A failed mini version download ends the run with its own error code.
            if (!versionSys.mServerVer.mIsMiniLoadSuccess)
            {
                mAutoUpdateErrorInfo.setErrorCode(AutoUpdateErrorCode.eErrorDownloadWebVersionMiniFailed);
                onUpdateEnd();
            }
            else if (versionSys.mIsNeedUpdateApp)
            {
                // 要装新的应用：提示去下载，取消时结束更新
                Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUIAppDownload, true);
            }
            else if (versionSys.mIsNeedUpdateVerFile)
            {
                versionSys.mLoadResultDispatch.addEventHandle(null, onWebVerLoaded);
                versionSys.loadWebVerFile();
            }
            else
            {
                // With nothing to update, the run ends at once with eErrorNo.
                onUpdateEnd();
            }
        }

        // 下载 MD5 和本地不同的文件
        public void onWebVerLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            VersionSys versionSys = Ctx.mInstance.mVersionSys;
            if (!versionSys.mServerVer.mIsVerLoadSuccess)
            {
                mAutoUpdateErrorInfo.setErrorCode(AutoUpdateErrorCode.eErrorDownloadWebVersionPFailed);
                onUpdateEnd();
                return;
            }

            MList<FileVerInfo> updateList = new MList<FileVerInfo>();
            foreach (System.Collections.Generic.KeyValuePair<string, FileVerInfo> kv in versionSys.mServerVer.mABPath2HashDic)
            {
                // A null local entry means the file is new, so it is downloaded too.
                FileVerInfo localInfo = versionSys.mLocalVer.mABPath2HashDic[kv.Key];
                if (null == localInfo || localInfo.mFileMd5 != kv.Value.mFileMd5)
                {
                    updateList.Add(kv.Value);
                }
            }

            // The total is set before any download starts, so isCurEqTotal can't match until every
            // file has reported.
            mFileGroup.setTotalNum(updateList.Count());
            if (0 == updateList.Count())
            {
                // Even with no changed files the run goes through onAllDownloaded, which, with no
                // failed paths, saves the server version files.
                onAllDownloaded();
                return;
            }
            for (int i = 0; i < updateList.Count(); ++i)
            {
                // All paths are registered before the first download starts.
                mFileGroup.addLoadingPath(updateList[i].mLoadPath, updateList[i]);
            }
            for (int i = 0; i < updateList.Count(); ++i)
            {
                ServerVer.download(updateList[i].mLoadPath, updateList[i].mFileMd5, true, onFileDownloaded);
            }
        }

        public void onFileDownloaded(IDispatchObject dispObj, uint uniqueId)
        {
            DownloadItem item = dispObj as DownloadItem;
            // Success and failure both count toward the total; they differ only in which path list
            // they go into.
            if (item.mRefCountResLoadResultNotify.getResLoadState().hasSuccessLoaded())
            {
                mFileGroup.addLoadedPath(item.mLoadPath);
            }
            else
            {
                mFileGroup.addFailedPath(item.mLoadPath);
            }
            mFileGroup.incCurNum();
            mFileGroup.removeLoadingPath(item.mLoadPath);

            // Example: with 3 files and one failure, the third result makes the current count
            // equal the total, and onAllDownloaded sets eErrorDownloadWebResFailed.
            if (mFileGroup.isCurEqTotal())
            {
                onAllDownloaded();
            }
        }

        protected void onAllDownloaded()
        {
            if (mFileGroup.hasLoadFailed())
            {
                mAutoUpdateErrorInfo.setErrorCode(AutoUpdateErrorCode.eErrorDownloadWebResFailed);
            }
            else
            {
                // Version files are saved only when every download succeeded, so after a failure
                // the local record keeps the old hashes and the next run compares against them
                // again.
                Ctx.mInstance.mVersionSys.saveWebMiniOrPVerToPersistentPath();
                Ctx.mInstance.mVersionSys.updateLocalVerFile();
            }
            onUpdateEnd();
        }

        public void onUpdateEnd()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("AutoUpdateSys::onUpdateEnd, errorCode = {0}", getAutoUpdateErrorCode()), LogTypeId.eLogAutoUpdate);
            }
            // Reached on every path except the app-download branch of onWebMiniLoaded.
            mUpdateEndDispatch.dispatchEvent(null);
        }
    }
}
