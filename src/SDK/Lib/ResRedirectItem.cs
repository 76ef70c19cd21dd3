/*
 * Pairs the path a lookup was made with and the version entry found for it; ResRedirect creates
 * one per cached path.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 一个资源路径重定向到的文件
    /// </summary>
    public class ResRedirectItem
    {
        public string mOrigPath;
        public FileVerInfo mFileVerInfo;

        public ResRedirectItem(string origPath, FileVerInfo fileVerInfo)
        {
            mOrigPath = origPath;
            mFileVerInfo = fileVerInfo;
        }
    }
}
