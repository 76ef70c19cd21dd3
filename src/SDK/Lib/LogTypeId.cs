/*
 * Log categories; LogSys prints the member name in brackets before each message, so renaming a
 * member changes the log text.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogTypeId
    {
        eLogCommon,
        eLogProfile,
        eLogProfileDebug,
        eLogResLoader,
        eErrorResLoader,
        eLogAppBin,
        eLogAutoClear,
        eLogAutoUpdate,
        eLogBeginnerGuide,
        eLogDownload,
        eLogMoveError,
        eLogPack,
        eLogPackPieceBug,
        eLogPosSyn,
        eLogPreLoad,
        eLogReconnection,
        eLogShareRoute,
    }
}
