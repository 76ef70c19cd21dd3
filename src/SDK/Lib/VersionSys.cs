/*
 * Keeps the local and the server version data and compares them. The web mini version is checked
 * against the local one and sets the app-update and file-update flags. Results go out through two
 * dispatchers, whose listeners read mServerVer's success flags. Call loadAllLocalVer before
 * loadWebMiniVerFile, since the comparison reads the local mini version. Call loadWebVerFile only
 * after onWebMiniLoaded, which supplies mMiniVer. Version file text is parsed into two
 * dictionaries, keyed by the original path and by the load path.
 */
using System.IO;

namespace SDK.Lib
{
    /// <summary>
    /// 版本系统：本地与网上的版本文件，Version_Mini.txt 一行 "主.次.补丁.时间戳"，Version_P.txt 每个文件一行
    /// </summary>
    public class VersionSys : IDispatchObject
    {
        public const string MiniFileName = "Version_Mini.txt";
        public const string PFileName = "Version_P.txt";
        public const string WebResUrlKey = "webResUrl";

        public ServerVer mServerVer;
        public LocalVer mLocalVer;
        public AddOnceAndCallOnceEventDispatch mMiniLoadResultDispatch;
        public AddOnceAndCallOnceEventDispatch mLoadResultDispatch;
        public bool mIsNeedUpdateApp;       // 主、次版本号变了，要装新的应用
        /// <summary>
        /// Set when the web mini text differs at all from the local one, the timestamp included.
        /// </summary>
        public bool mIsNeedUpdateVerFile;   // 网上的小版本和本地的不同，要更新资源
        public string mMiniVer;             // 网上的小版本

        public VersionSys()
        {
            mServerVer = new ServerVer();
            mLocalVer = new LocalVer();
            mMiniLoadResultDispatch = new AddOnceAndCallOnceEventDispatch();
            mLoadResultDispatch = new AddOnceAndCallOnceEventDispatch();
            mMiniVer = string.Empty;
        }

        public void init()
        {
        }

        public void loadAllLocalVer()
        {
            mLocalVer.load();
        }

        public static void parseVerFile(string text, MDictionary<string, FileVerInfo> path2HashDic, MDictionary<string, FileVerInfo> abPath2HashDic)
        {
            // Both tables are emptied first, so the result reflects only this text.
            path2HashDic.clear();
            abPath2HashDic.clear();
            // Null text is treated as empty and yields a single empty line, which passes through
            // parse like any other.
            foreach (string line in (null == text ? string.Empty : text).Split('\n'))
            {
                FileVerInfo info = FileVerInfo.parse(line);
                if (null != info)
                {
                    path2HashDic.add(info.mOrigPath, info);
                    // Each entry goes into both tables, one keyed by its original path and one by
                    // its load path.
                    abPath2HashDic.add(info.mLoadPath, info);
                }
            }
        }

        protected static string getVerPart(string ver, int index)
        {
            string[] parts = ver.Split('.');
            return index < parts.Length && parts[index].Length > 0 ? parts[index] : "0";
        }

        public string getMajorVersion()
        {
            return getVerPart(mLocalVer.mMiniVer, 0);
        }

        public string getMinorVersion()
        {
            return getVerPart(mLocalVer.mMiniVer, 1);
        }

        public string getPatchVersion()
        {
            return getVerPart(mLocalVer.mMiniVer, 2);
        }

        public string getTimeStamp()
        {
            return getVerPart(mLocalVer.mMiniVer, 3);
        }

        public string getDetailVersionString()
        {
            return string.Format("{0} {1}", getDotVersionString(), getTimeStamp());
        }

        public string getDotVersionString()
        {
            return string.Format("{0}.{1}.{2}", getMajorVersion(), getMinorVersion(), getPatchVersion());
        }

        public string getVersionString()
        {
            return mLocalVer.mMiniVer;
        }

        public void loadWebMiniVerFile()
        {
            mServerVer.loadMiniVerFile(onWebMiniLoaded);
        }

        public void loadWebVerFile()
        {
            // mMiniVer is empty until onWebMiniLoaded has succeeded, so this must run after that
            // callback.
            mServerVer.loadVerFile(mMiniVer, onWebVerLoaded);
        }

        public void onWebMiniLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            // When the load fails, mMiniVer and both flags are left as they were.
            if (mServerVer.mIsMiniLoadSuccess)
            {
                mMiniVer = mServerVer.mMiniText;
                // Compared as text: web "1.3.0.x" against local "1.2.5.y" needs a new app, while
                // "1.2.6.x" needs files only.
                mIsNeedUpdateApp = getVerPart(mMiniVer, 0) != getMajorVersion() || getVerPart(mMiniVer, 1) != getMinorVersion();
                mIsNeedUpdateVerFile = mMiniVer != mLocalVer.mMiniVer;
            }

            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("VersionSys::onWebMiniLoaded, success = {0}, web = {1}, local = {2}", mServerVer.mIsMiniLoadSuccess, mMiniVer, mLocalVer.mMiniVer), LogTypeId.eLogAutoUpdate);
            }
            // Dispatched on failure as well; listeners tell the two cases apart by
            // mServerVer.mIsMiniLoadSuccess.
            mMiniLoadResultDispatch.dispatchEvent(this);
        }

        public void onWebVerLoaded(IDispatchObject dispObj, uint uniqueId)
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("VersionSys::onWebVerLoaded, success = {0}", mServerVer.mIsVerLoadSuccess), LogTypeId.eLogAutoUpdate);
            }
            mLoadResultDispatch.dispatchEvent(this);
        }

        // 文件的 MD5：网上版本里有就用网上的，否则用本地的，都没有为空
        public string getFileVer(string path)
        {
            // The server table is looked up first, so its hash wins over the local one for the
            // same path.
            FileVerInfo info = mServerVer.mPath2HashDic[path];
            if (null == info)
            {
                info = mLocalVer.mPath2HashDic[path];
            }
            return null == info ? string.Empty : info.mFileMd5;
        }

        public void saveWebMiniOrPVerToPersistentPath()
        {
            // Only texts that were loaded are written; each write replaces the file already in the
            // persistent data path.
            if (null != mServerVer.mMiniText)
            {
                File.WriteAllText(string.Format("{0}/{1}", MFileSys.msDataStreamPersistentDataPath, MiniFileName), mServerVer.mMiniText);
            }
            if (null != mServerVer.mVerText)
            {
                File.WriteAllText(string.Format("{0}/{1}", MFileSys.msDataStreamPersistentDataPath, PFileName), mServerVer.mVerText);
            }
        }

        public void updateLocalVerFile()
        {
            // Reloads the local version data, for example after saveWebMiniOrPVerToPersistentPath
            // has written the new files.
            mLocalVer.load();
        }
    }
}
