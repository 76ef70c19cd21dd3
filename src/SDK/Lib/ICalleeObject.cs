namespace SDK.Lib
{
    /// <summary>
    /// 事件处理函数所属的对象
    /// </summary>
    public interface ICalleeObject
    {
    }
}
