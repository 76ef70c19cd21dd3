/*
 * Small math helpers over Unity's Mathf and Random: fixed-decimal text, an inclusive random range,
 * degree conversion, float and quaternion equality, and the z-axis rotation that turns local y
 * toward a direction.
 */
using UnityEngine;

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
            // The invariant culture always writes a '.' as decimal point: (3.14159f, 2) gives
            // "3.14".
            return value.ToString("F" + fractNum, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static Vector2 ZeroVec2 = Vector2.zero;
        public static Vector3 ZeroVec3 = Vector3.zero;

        public static float Sqrt(float value)
        {
            return Mathf.Sqrt(value);
        }

        // 包括上限：RangeRandom(1, 3) 给 1、2、3
        public static int RangeRandom(int min, int max)
        {
            // Unity's int Range leaves out its upper end, so one is added to max.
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
            // Values closer than 0.0001 count as equal, for example 1.00005 and 1.0.
            return Mathf.Abs(a - b) < 0.0001f;
        }

        public static Quaternion UnitQuat = Quaternion.identity;
        /// <summary>
        /// Cast to uint this is 4294967295.
        /// </summary>
        public const int MaxNum = -1;       // 转换成 uint 是最大的无符号数，表示无效的索引

        public static long max(long a, long b)
        {
            return a > b ? a : b;
        }

        // 把本地 y 轴转到 orient 方向的绕 z 轴旋转，零向量不旋转
        public static Quaternion getRotateByOrient(Vector3 orient)
        {
            if (orient.x == 0 && orient.y == 0)
            {
                return UnitQuat;
            }
            // Atan2 measures from the x axis, and taking off 90 degrees measures from y: orient
            // (0, 1) gives 0 degrees and (1, 0) gives -90.
            return Quaternion.Euler(0, 0, Mathf.Atan2(orient.y, orient.x) * Mathf.Rad2Deg - 90);
        }

        public static bool isEqualQuat(Quaternion a, Quaternion b)
        {
            // Unity's Quaternion equality allows a small tolerance instead of comparing the
            // components exactly.
            return a == b;
        }
    }
}
