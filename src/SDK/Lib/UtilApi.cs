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

        public static bool isUnityWebRequestLoadedSuccess(UnityEngine.Networking.UnityWebRequest request)
        {
            return request.isDone && !request.isNetworkError && !request.isHttpError;
        }
    }
}
