/*
 * Dispatch object pairing a command number with a parameter number.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 分发中的一条消息：命令号和参数号
    /// </summary>
    public class CmdDispInfo : IDispatchObject
    {
        public int byCmd;
        public int byParam;
    }
}
