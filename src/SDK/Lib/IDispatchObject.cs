namespace SDK.Lib
{
    /// <summary>
    /// 事件分发的参数
    /// </summary>
    public interface IDispatchObject
    {
    }
}
