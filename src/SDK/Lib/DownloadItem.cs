/*
 * Base for a single download. load, downloadAsset, onWWWEnd and updateProgress are virtual hooks
 * with empty or minimal defaults, and this class holds the resulting bytes or text together with
 * the load-state notifier. reset clears the results and the state so the item can be reused, while
 * load only marks the state as loading. getText and writeFile both prefer one stored form and fall
 * back to the other.
 */
using System.Collections;
using System.IO;
using System.Text;
using UnityEngine.Networking;

namespace SDK.Lib
{
    /// <summary>
    /// 下载项基类：一个网络文件下载到 mBytes/mText，可写进可写目录的 mLoadPath，结束时分发加载结果
    /// </summary>
    public class DownloadItem : IDispatchObject
    {
        public ResPackType mResPackType;
        public string mDownloadNoVerPath;   // 不带版本号的地址
        public string mDownloadVerPath;     // 带版本号的地址
        public string mLoadPath;            // 本地相对路径
        public byte[] mBytes;
        public string mText;
        public bool mIsWriteFile;
        public float mLoadProgress;
        public RefCountResLoadResultNotify mRefCountResLoadResultNotify;

        public DownloadItem()
        {
            mResPackType = ResPackType.eDataType;
            mRefCountResLoadResultNotify = new RefCountResLoadResultNotify();
        }

        public virtual void reset()
        {
            mBytes = null;
            mText = null;
            mLoadProgress = 0;
            // Resets the state object held by the notifier, which is reused across loads rather
            // than recreated.
            mRefCountResLoadResultNotify.getResLoadState().reset();
        }

        public virtual void load()
        {
            mRefCountResLoadResultNotify.getResLoadState().setLoading();
        }

        public virtual UnityWebRequest getUnityWebRequestFile()
        {
            // With no override, no request object is available.
            return null;
        }

        protected virtual IEnumerator downloadAsset()
        {
            yield break;
        }

        protected virtual void onWWWEnd()
        {
        }

        protected virtual void updateProgress()
        {
        }

        public string getText()
        {
            // mText wins even when mBytes is set; mBytes is decoded as UTF-8 only when there is no
            // text, and null comes back when both are missing.
            return null != mText ? mText : (null != mBytes ? Encoding.UTF8.GetString(mBytes) : null);
        }

        // 写进可写目录的 mLoadPath
        public void writeFile()
        {
            // Joins the persistent data root and mLoadPath with '/'; CreateDirectory makes any
            // missing parent folders and does nothing when they exist.
            string path = string.Format("{0}/{1}", MFileSys.msDataStreamPersistentDataPath, mLoadPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Bytes are preferred, otherwise the text is UTF-8 encoded, and with neither an empty
            // file is written; an existing file is overwritten.
            File.WriteAllBytes(path, null != mBytes ? mBytes : Encoding.UTF8.GetBytes(null != mText ? mText : string.Empty));
        }

        public void logInfo()
        {
            // The message is formatted only when logging is enabled.
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("DownloadItem::logInfo, mLoadPath = {0}, mDownloadVerPath = {1}, mIsWriteFile = {2}", mLoadPath, mDownloadVerPath, mIsWriteFile), LogTypeId.eLogDownload);
            }
        }
    }
}
