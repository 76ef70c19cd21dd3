/*
 * File and path helpers: checking for and deleting a file, emptying a directory while keeping it,
 * and splitting a slash path into its folder and its file name without extension.
 */
using System.IO;

namespace SDK.Lib
{
    /// <summary>
    /// 路径与文件
    /// </summary>
    public class UtilPath
    {
        public static bool existFile(string path)
        {
            return File.Exists(path);
        }

        public static void deleteFile(string path)
        {
            // Deleting only when the file exists makes a missing file a no-op.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        // 删除目录里的所有文件和子目录，目录本身留下
        public static void clearDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                foreach (string file in Directory.GetFiles(path))
                {
                    File.Delete(file);
                }
                foreach (string dir in Directory.GetDirectories(path))
                {
                    // true deletes each subdirectory with all of its contents.
                    Directory.Delete(dir, true);
                }
            }
        }

        // "a/b/c.png" 得到 "a/b"
        public static string getFilePathNoName(string path)
        {
            int index = path.LastIndexOf('/');
            // A path with no '/' gives an empty folder: "c.png" gives "".
            return index < 0 ? string.Empty : path.Substring(0, index);
        }

        // "a/b/c.png" 得到 "c"
        public static string getFileNameNoExt(string path)
        {
            // The extension is dropped, so "a/b/c.png" gives "c".
            return Path.GetFileNameWithoutExtension(path);
        }
    }
}
