using System;

namespace SDK.Lib
{
    public class UtilApi
    {
        // 当前 UTC 时间，毫秒
        public static double getFloatUTCMilliseconds()
        {
            return (DateTime.UtcNow - DateTime.UnixEpoch).TotalMilliseconds;
        }

        // 当前 UTC 时间，秒
        public static double getFloatUTCSec()
        {
            return (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
        }
    }
}
