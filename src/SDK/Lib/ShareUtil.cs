/*
 * Share helpers that copy text to the system clipboard and save a screen capture to a file; init
 * and dispose do nothing.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 分享用的设备功能：复制文字到剪贴板，截屏保存到相册
    /// </summary>
    public class ShareUtil
    {
        public ShareUtil()
        {
        }

        public void init()
        {
        }

        public void dispose()
        {
        }

        public void copy_text_to_clipboard(string text)
        {
            GUIUtility.systemCopyBuffer = text;
        }

        public void save_img_to_album()
        {
            // The file name uses local time to the second, so two captures within the same second
            // get the same name.
            ScreenCapture.CaptureScreenshot(string.Format("Screenshot_{0:yyyyMMddHHmmss}.png", System.DateTime.Now));
        }
    }
}
