namespace SDK.Lib
{
    /// <summary>
    /// 放进有优先级或者无优先级列表的对象
    /// </summary>
    public interface INoOrPriorityObject
    {
    }
}
