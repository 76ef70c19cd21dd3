/*
 * Tracks one batch of file downloads. Each path enters the loading list through addLoadingPath,
 * and its size is added to the byte total. The caller later moves it to the loaded or failed list
 * and takes it out of loading with removeLoadingPath. removeLoadingPath adds the path's size, read
 * from the server version table, to the downloaded bytes and fires the progress event. The file
 * counters are kept apart from the lists: the caller sets the total and increments the current
 * count itself. Success needs the count to match the total with no failed or in-flight paths.
 * mUpdatePathDic marks the paths that downloaded in this run.
 */
using System;

namespace SDK.Lib
{
    public class FileGroup
    {
        protected int mCurNum;  // how many file has downloaded
        protected int mTotalNum;    // how many file need download
        protected int mCurMemSize;  // the file size that we have downloaded
        protected int mTotalMemSize;    // the file size that we need download
        protected MList<string> mLoadingPath;   // path that is loading
        protected MList<string> mLoadedPath;    // path that have loaded
        protected MList<string> mFailedPath;    // path that failed to download
        /// <summary>
        /// Set to true when a path starts loading and removed when it fails, so only paths that did
        /// not fail stay true; lookups of absent paths read as false.
        /// </summary>
        protected MDictionary<string, bool> mUpdatePathDic; // Dic<path, isUpdate>
        protected AddOnceEventDispatch mProgressDispatch;   // progress dispatch

        public FileGroup()
        {
            mCurNum = 0;
            mTotalNum = 0;
            mCurMemSize = 0;
            mTotalMemSize = 0;
            mLoadingPath = new MList<string>();
            mLoadedPath = new MList<string>();
            mFailedPath = new MList<string>();
            mUpdatePathDic = new MDictionary<string, bool>();
            mProgressDispatch = new AddOnceEventDispatch();
            // Runs after the lists are allocated, since reset clears them.
            reset();
        }
        
        // is update success
        public bool isUpdateSuccess()
        {
            // All three must hold: with mCurNum 5 of 5 but one path in mFailedPath, the result is
            // false.
            return (mCurNum == mTotalNum) && (mFailedPath.Count() == 0) && (0 == mLoadingPath.Count());
        }
        
        // is current num equal total num
        public bool isCurEqTotal()
        {
            // Compares counters only and ignores failures and in-flight paths, unlike
            // isUpdateSuccess.
            return mCurNum == mTotalNum;
        }
        
        // reset
        public void reset()
        {
            // Byte sizes and mUpdatePathDic are not cleared, so they keep accumulating across
            // resets.
            mCurNum = 0;
            mTotalNum = 0;
            mLoadingPath.Clear();
            mLoadedPath.Clear();
            mFailedPath.Clear();
        }
        
        // set total download num
        public void setTotalNum(int value)
        {
            mTotalNum = value;
        }

        // get total download num
        public int getTotalNum()
        {
            return mTotalNum;
        }
        
        // increase curNum
        public void incCurNum()
        {
            // No method here calls this, so the caller must increment it once per finished file
            // for isCurEqTotal to become true.
            mCurNum += 1;
        }
        
        // get cur num
        public int getCurNum()
        {
            return mCurNum;
        }
        
        // have file downloading
        public bool hasLoading()
        {
            return mLoadingPath.Count() > 0;
        }
        
        // have file download failed
        public bool hasLoadFailed()
        {
            return mFailedPath.Count() > 0;
        }
        
        // add downloading file path
        public void addLoadingPath(string path, FileVerInfo fileVerInfo)
        {
            // File size is truncated to int and added to the byte total that getProgressDesc
            // shows.
            mTotalMemSize += (int)(fileVerInfo.mFileSize);
            mLoadingPath.Add(path);
            mUpdatePathDic.add(path, true);
        }
        
        // remove loading path
        public void removeLoadingPath(string path)
        {
            // The size comes from the server version's path table, not from the info passed to
            // addLoadingPath; a null entry adds nothing to mCurMemSize.
            FileVerInfo tmpFileVerInfo = Ctx.mInstance.mVersionSys.mServerVer.mABPath2HashDic[path];
            if (tmpFileVerInfo != null)
            {
                mCurMemSize += (int)(tmpFileVerInfo.mFileSize);
            }
            // Removed before dispatch so handlers see the updated loading list and byte count.
            mLoadingPath.Remove(path);
            // when loaded, dispatch event immediately
            mProgressDispatch.dispatchEvent(null);
        }
        
        // add loaded path
        public void addLoadedPath(string path)
        {
            mLoadedPath.Add(path);
        }
        
        // add failed path
        public void addFailedPath(string path)
        {
            mFailedPath.Add(path);
            mUpdatePathDic.remove(path);
        }
        
        // get progress
        public int getProgress()
        {
            // Progress counts files, not bytes: 3 loading, 1 loaded and 1 failed give 2 of 5,
            // which is 40. Truncation turns 1 of 3 into 33.
            int doneSize = mLoadedPath.Count() + mFailedPath.Count();
            int totalSize = mLoadingPath.Count() + mLoadedPath.Count() + mFailedPath.Count();
            int progress = 0;
            
            // With no paths in any list the progress stays 0 and the division is avoided.
            if (totalSize != 0)
            {
                progress = (int)(((float)doneSize / (float)totalSize) * 100);
            }
            
            return progress;
        }

        public int getAllNeedUpdateMenSize()
        {
            return mTotalMemSize;
        }

        public int getCurUpdatedMenSize()
        {
            return mCurMemSize;
        }

        public string getProgressDesc()
        {
            // Both byte counts are divided by UtilMath.OneM and formatted with 2 passed to
            // integerWithFract, as "cur M/total M".
            return string.Format("{0}M/{1}M", UtilMath.integerWithFract((float)mCurMemSize / (float)UtilMath.OneM, 2),
                UtilMath.integerWithFract((float)mTotalMemSize / (float)UtilMath.OneM, 2));
        }
        
        // log download detail info
        public void logDownloadDetailInfo()
        {
            Ctx.mInstance.mLogSys.log(string.Format("FileGroup::logDownloadDetailInfo, mCurNum = {0}, mTotalNum = {1}",
                mCurNum, mTotalNum), LogTypeId.eLogAutoUpdate);
            
            // Logs the counters, then each loading, loaded and failed path with its index, between
            // start and end markers.
            int i = 0;
            int count = mLoadingPath.Count();
            Ctx.mInstance.mLogSys.log("FileGroup::logDownloadDetailInfo, ********** LoadingPath start **********", 
                LogTypeId.eLogAutoUpdate);
            while (i < count)
            {
                Ctx.mInstance.mLogSys.log(string.Format("FileGroup::logDownloadDetailInfo, index = {0}, LoadingPath = {1}",
                    i, mLoadingPath[i]), LogTypeId.eLogAutoUpdate);
                ++i;
            }
            Ctx.mInstance.mLogSys.log("FileGroup::logDownloadDetailInfo, ********** LoadingPath end **********", 
                LogTypeId.eLogAutoUpdate);

            i = 0;
            count = mLoadedPath.Count();
            Ctx.mInstance.mLogSys.log("FileGroup::logDownloadDetailInfo, ********** mLoadedPath start **********",
                LogTypeId.eLogAutoUpdate);
            while (i < count)
            {
                Ctx.mInstance.mLogSys.log(string.Format("FileGroup::logDownloadDetailInfo, index = {0}, mLoadedPath = {1}",
                    i, mLoadedPath[i]), LogTypeId.eLogAutoUpdate);
                ++i;
            }
            Ctx.mInstance.mLogSys.log("FileGroup::logDownloadDetailInfo, ********** mLoadedPath end **********",
                LogTypeId.eLogAutoUpdate);

            i = 0;
            count = mFailedPath.Count();
            Ctx.mInstance.mLogSys.log("FileGroup::logDownloadDetailInfo, ********** mFailedPath start **********",
                LogTypeId.eLogAutoUpdate);
            while (i < count)
            {
                Ctx.mInstance.mLogSys.log(string.Format("FileGroup::logDownloadDetailInfo, index = {0}, mFailedPath = {1}",
                    i, mFailedPath[i]), LogTypeId.eLogAutoUpdate);
                ++i;
            }
            Ctx.mInstance.mLogSys.log("FileGroup::logDownloadDetailInfo, ********** mFailedPath end **********",
                LogTypeId.eLogAutoUpdate);
        }
        
        /// 根据资源路径判断资源本次资源是否有下载
        public bool isResUpdatedByResPath(string path)
        {
            bool isUpdate = false;
            // Maps a resource path to its redirect item and checks that item's load path; no item
            // means false.
            ResRedirectItem item = Ctx.mInstance.mResRedirect.getResRedirectItem(path
                , false);
            
            if (item != null)
            {
                isUpdate = isResUpdatedByABPath(item.mFileVerInfo.mLoadPath);
            }
            
            return isUpdate;
        }
        
        /// 根据远程资源路径判断资源是否下载了
        public bool isResUpdatedByABPath(string path)
        {
            bool isUpdate = false;
            // TryGetValue leaves isUpdate false for paths never loaded or removed on failure.
            mUpdatePathDic.TryGetValue(path, out isUpdate);
            return isUpdate;
        }
        
        public void addProgressHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle)
        {
            // Handlers run on every removeLoadingPath call, with a null argument.
            mProgressDispatch.addEventHandle(pThis, handle);
        }
        
        public void removeProgressHandle(ICalleeObject pThis, MEventDispatchAction<IDispatchObject> handle)
        {
            mProgressDispatch.removeEventHandle(pThis, handle);
        }
    }
}
