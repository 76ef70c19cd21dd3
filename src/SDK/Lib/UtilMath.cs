namespace SDK.Lib
{
    /// <summary>
    /// 数学
    /// </summary>
    public class UtilMath
    {
        public const int OneM = 1024 * 1024;

        // 保留 fractNum 位小数的文本
        public static string integerWithFract(float value, int fractNum)
        {
            return value.ToString("F" + fractNum, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
