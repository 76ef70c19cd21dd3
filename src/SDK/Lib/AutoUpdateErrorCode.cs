/*
 * eErrorNo marks a successful run; each other value names the download stage that failed.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 自动更新的错误码
    /// </summary>
    public enum AutoUpdateErrorCode
    {
        eErrorNo,
        eErrorDownloadWebVersionMiniFailed,
        eErrorDownloadWebVersionPFailed,
        eErrorDownloadWebResFailed,
    }
}
