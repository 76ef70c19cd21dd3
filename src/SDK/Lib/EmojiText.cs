/*
 * UI Text carrying a public string-and-int UnityEvent, created with the component so listeners can
 * subscribe right away.
 */
using UnityEngine.Events;
using UnityEngine.UI;

namespace SDK.Lib
{
    /// <summary>
    /// 聊天文字：点击文字里的链接时通知 OnHrefClick（链接名字，链接序号）
    /// </summary>
    public class EmojiText : Text
    {
        public class HrefClickEvent : UnityEvent<string, int>
        {
        }

        public HrefClickEvent OnHrefClick = new HrefClickEvent();
    }
}
