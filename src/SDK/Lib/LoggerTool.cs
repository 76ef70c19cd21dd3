/*
 * Static wrappers that forward to Ctx.mInstance.mLogSys, always with the default eLogCommon type,
 * so callers need no instance.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 给 Lua 用的日志接口，转到 Ctx.mLogSys
    /// </summary>
    public class LoggerTool
    {
        public LoggerTool()
        {
        }

        public static void log(string message)
        {
            Ctx.mInstance.mLogSys.log(message);
        }

        public static void warn(string message)
        {
            Ctx.mInstance.mLogSys.warn(message);
        }

        public static void error(string message)
        {
            Ctx.mInstance.mLogSys.error(message);
        }
    }
}
