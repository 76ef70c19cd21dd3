/*
 * The global switches are mutable static fields rather than constants, so code and tests can
 * change them at runtime.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 编译开关，PC 版本的值；测试可以改
    /// </summary>
    public class MacroDef
    {
        public static bool MOBILE_PLATFORM = false;
        public static bool ENABLE_LOG = true;
        public static bool ENABLE_ERROR = true;
        public static bool DEBUG_NOTNET = false;
        public static int BIN_APP_TYPE = 0;
    }
}
