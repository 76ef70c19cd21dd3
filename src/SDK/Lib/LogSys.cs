/*
 * Writes messages to the Unity console at log, warning or error level, each prefixed with its
 * LogTypeId.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 日志系统，通过 UnityEngine.Debug 输出，每条前面加日志类型
    /// </summary>
    public class LogSys
    {
        public LogSys()
        {
        }

        public void log(string message, LogTypeId logTypeId = LogTypeId.eLogCommon)
        {
            Debug.Log(format(message, logTypeId));
        }

        public void warn(string message, LogTypeId logTypeId = LogTypeId.eLogCommon)
        {
            Debug.LogWarning(format(message, logTypeId));
        }

        public void error(string message, LogTypeId logTypeId = LogTypeId.eLogCommon)
        {
            Debug.LogError(format(message, logTypeId));
        }

        protected string format(string message, LogTypeId logTypeId)
        {
            // An enum formats as its member name, e.g. log("hi", LogTypeId.eLogResLoader) prints
            // "[eLogResLoader] hi".
            return string.Format("[{0}] {1}", logTypeId, message);
        }
    }
}
