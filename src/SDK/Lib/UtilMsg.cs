/*
 * Sends event numbers out in two ways: as an HTTP GET through one shared HttpClient to a URL read
 * from the system settings, and as an event through mShareData.GAMobileEvent.
 */
using System.Net.Http;

namespace SDK.Lib
{
    /// <summary>
    /// 消息
    /// </summary>
    public class UtilMsg
    {
        /// <summary>
        /// One static client is shared by every request in the process.
        /// </summary>
        protected static HttpClient mHttpClient = new HttpClient();

        // 把事件编号用 HTTP GET 发给设置 EventLogURL 指向的地址，没有设置就不发
        public static void sendHttpEventLog(int eventId)
        {
            string url = Ctx.mInstance.mSystemSetting.getString("EventLogURL");
            if (!string.IsNullOrEmpty(url))
            {
                // Event 12 is sent as the URL with "?event=12" added; the returned task is not
                // awaited, so the call returns before the request ends.
                mHttpClient.GetAsync(url + "?event=" + eventId);
            }
        }

        // 把事件编号作为 GA 统计事件发出（只在移动平台发）
        public static void sendEventLog(int eventId)
        {
            Ctx.mInstance.mShareData.GAMobileEvent(eventId.ToString(), "{}", 0, true);
        }
    }
}
