/*
 * Loads the local version data: the mini version string and the per-file table, which VersionSys
 * parses into two dictionaries, one keyed by original path and one by load path. Each file is
 * looked for first in the persistent data directory, then in StreamingAssets.
 */
using System.IO;

namespace SDK.Lib
{
    /// <summary>
    /// 本地版本：可写目录里更新过的版本文件优先，否则用包里（StreamingAssets）的
    /// </summary>
    public class LocalVer
    {
        public string mMiniVer;
        public MDictionary<string, FileVerInfo> mPath2HashDic;      // 原始路径
        public MDictionary<string, FileVerInfo> mABPath2HashDic;    // 加载路径

        public LocalVer()
        {
            mMiniVer = string.Empty;
            mPath2HashDic = new MDictionary<string, FileVerInfo>();
            mABPath2HashDic = new MDictionary<string, FileVerInfo>();
        }

        public static string readVerFile(string fileName)
        {
            string path = string.Format("{0}/{1}", MFileSys.msDataStreamPersistentDataPath, fileName);
            if (!File.Exists(path))
            {
                path = string.Format("{0}/{1}", UnityEngine.Application.streamingAssetsPath, fileName);
            }
            // Returns null when the file is found in neither place.
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        public void load()
        {
            string text = readVerFile(VersionSys.MiniFileName);
            // A missing mini file gives an empty version; otherwise surrounding whitespace, such
            // as a trailing newline, is dropped.
            mMiniVer = null == text ? string.Empty : text.Trim();
            VersionSys.parseVerFile(readVerFile(VersionSys.PFileName), mPath2HashDic, mABPath2HashDic);
        }

        // 安装的应用的版本
        public string getInstallVersionString()
        {
            return UnityEngine.Application.version;
        }
    }
}
