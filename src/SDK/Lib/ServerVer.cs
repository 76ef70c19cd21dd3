/*
 * Downloads the mini version file and the full version file from the configured web resource base
 * and keeps their text, success flags and parsed path tables. download builds one request, appends
 * the version as a query parameter and starts it. The two load methods wrap download, record the
 * result, then call the caller's handle with this object.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 网上的版本：从设置 webResUrl 给的地址下载 Version_Mini.txt、Version_P.txt
    /// </summary>
    public class ServerVer : IDispatchObject
    {
        public string mMiniText;
        public string mVerText;
        public bool mIsMiniLoadSuccess;
        public bool mIsVerLoadSuccess;
        public MDictionary<string, FileVerInfo> mPath2HashDic;
        public MDictionary<string, FileVerInfo> mABPath2HashDic;

        public ServerVer()
        {
            mPath2HashDic = new MDictionary<string, FileVerInfo>();
            mABPath2HashDic = new MDictionary<string, FileVerInfo>();
        }

        public static string getWebUrl()
        {
            string url = Ctx.mInstance.mSystemSetting.getString(VersionSys.WebResUrlKey);
            // A missing setting gives an empty base, and trailing slashes are trimmed so the
            // format below adds exactly one: a setting ending in 'res/' becomes 'res', and
            // fileName f gives 'res/f'.
            return null == url ? string.Empty : url.TrimEnd('/');
        }

        // 下载网上的一个文件，结束时调用 handle（参数为下载项）
        public static void download(string fileName, string ver, bool isWriteFile, MEventDispatchAction<IDispatchObject> handle)
        {
            WebRequestDownloadItem item = new WebRequestDownloadItem();
            item.mLoadPath = fileName;
            item.mDownloadNoVerPath = string.Format("{0}/{1}", getWebUrl(), fileName);
            // Example: fileName f with ver 7 gives '<base>/f?v=7'.
            item.mDownloadVerPath = string.Format("{0}?v={1}", item.mDownloadNoVerPath, ver);
            item.mIsWriteFile = isWriteFile;
            item.mRefCountResLoadResultNotify.getLoadResEventDispatch().addEventHandle(null, handle);
            item.load();
        }

        public void loadMiniVerFile(MEventDispatchAction<IDispatchObject> handle)
        {
            // The current UTC tick count serves as the version, so each mini file request URL is
            // different.
            download(VersionSys.MiniFileName, System.DateTime.UtcNow.Ticks.ToString(), false, (dispObj, uniqueId) =>
            {
                DownloadItem item = dispObj as DownloadItem;
                mIsMiniLoadSuccess = item.mRefCountResLoadResultNotify.getResLoadState().hasSuccessLoaded();
                // On failure the text is set to null, and handle is called either way, so the
                // caller must check mIsMiniLoadSuccess.
                mMiniText = mIsMiniLoadSuccess ? item.getText().Trim() : null;
                handle(this, 0);
            });
        }

        public void loadVerFile(string miniVer, MEventDispatchAction<IDispatchObject> handle)
        {
            download(VersionSys.PFileName, miniVer, false, (dispObj, uniqueId) =>
            {
                DownloadItem item = dispObj as DownloadItem;
                mIsVerLoadSuccess = item.mRefCountResLoadResultNotify.getResLoadState().hasSuccessLoaded();
                mVerText = mIsVerLoadSuccess ? item.getText() : null;
                // parseVerFile is called even when the download failed, then with mVerText null.
                VersionSys.parseVerFile(mVerText, mPath2HashDic, mABPath2HashDic);
                handle(this, 0);
            });
        }
    }
}
