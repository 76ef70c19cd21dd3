namespace SDK.Lib
{
    /// <summary>
    /// 一条服务器命令：byCmd 选模块里的命令处理，byParam 选其中的参数处理
    /// </summary>
    public class CmdDispInfo : IDispatchObject
    {
        public int byCmd;
        public int byParam;
    }
}
