using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// ScrollRectTable 的一行
    /// </summary>
    public class ScrollRectItem : MonoBehaviour
    {
        public int mIndex;      // 显示的记录，从 1 开始，0 表示没有
    }
}
