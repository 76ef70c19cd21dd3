/*
 * Two string helpers: repeating a string a given number of times, and a null-or-empty check passed
 * on to string.IsNullOrEmpty.
 */
using System.Text;

namespace SDK.Lib
{
    public class UtilStr
    {
        // 把 str 重复 count 次，count 不大于 0 时返回空串
        public static string toStringByCount(int count, string str)
        {
            StringBuilder builder = new StringBuilder();
            // With count 3 and "ab" the loop appends three times and gives "ababab".
            for (int i = 0; i < count; ++i)
            {
                builder.Append(str);
            }
            return builder.ToString();
        }

        public static bool IsNullOrEmpty(string str)
        {
            return string.IsNullOrEmpty(str);
        }
    }
}
