/*
 * Parses one line of a version file into a record holding the original path, the load path, the
 * MD5 and the byte count; LocalVer keeps these records in its version tables.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 版本文件里一个文件的信息，一行 "原始路径|加载路径|MD5|字节数"
    /// </summary>
    public class FileVerInfo
    {
        public string mOrigPath;
        public string mLoadPath;
        public string mFileMd5;
        public long mFileSize;

        // 格式不对返回 null
        public static FileVerInfo parse(string line)
        {
            // Only the whole line is trimmed, not each field, so "a.png|a.ab|m|12.5" returns null,
            // and so does a line with five fields.
            string[] parts = line.Trim().Split('|');
            long size;
            if (parts.Length != 4 || !long.TryParse(parts[3], out size))
            {
                return null;
            }
            FileVerInfo info = new FileVerInfo();
            info.mOrigPath = parts[0];
            info.mLoadPath = parts[1];
            info.mFileMd5 = parts[2];
            info.mFileSize = size;
            return info;
        }
    }
}
