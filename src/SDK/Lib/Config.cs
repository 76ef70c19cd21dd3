/*
 * Starts with an empty address and fills it only when init runs, so any read before init sees
 * string.Empty.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 配置：下载页（也是排行榜）的地址来自设置 DownloadCommonURL
    /// </summary>
    public class Config
    {
        public string mDownloadCommonURL;

        public Config()
        {
            mDownloadCommonURL = string.Empty;
        }

        public void init()
        {
            mDownloadCommonURL = Ctx.mInstance.mSystemSetting.getString("DownloadCommonURL");
        }
    }
}
