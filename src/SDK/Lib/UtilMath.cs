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
using UnityEngine;

namespace SDK.Lib
{
    public class UtilMath
    {
        public static Vector2 ZeroVec2 = Vector2.zero;
        public static Vector3 ZeroVec3 = Vector3.zero;

        public static float Sqrt(float value)
        {
            return Mathf.Sqrt(value);
        }

        // 包括上限：RangeRandom(1, 3) 给 1、2、3
        public static int RangeRandom(int min, int max)
        {
            return UnityEngine.Random.Range(min, max + 1);
        }

        public static float DegreesToRadians(float degrees)
        {
            return degrees * Mathf.Deg2Rad;
        }

        // 调用的地方都不用查表，总是精确计算
        public static float Cos(float radians, bool isUseTable)
        {
            return Mathf.Cos(radians);
        }

        public static float Sin(float radians, bool isUseTable)
        {
            return Mathf.Sin(radians);
        }

        public static bool isEqualFloat(float a, float b)
        {
            return Mathf.Abs(a - b) < 0.0001f;
        }
    }
}
