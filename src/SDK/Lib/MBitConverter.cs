namespace SDK.Lib
{
    /// <summary>
    /// 数值转换
    /// </summary>
    public class MBitConverter
    {
        // 十进制文本转换成 64 位无符号数，例如 Lua 传来的物品唯一 id
        public static ulong ToUInt64(string value)
        {
            return ulong.Parse(value);
        }
    }
}
