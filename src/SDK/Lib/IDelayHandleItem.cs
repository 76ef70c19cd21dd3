/*
 * Items record a pending-removal flag through setClientDispose and report it through
 * isClientDispose.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 可以在遍历中延迟删除的对象
    /// </summary>
    public interface IDelayHandleItem
    {
        void setClientDispose(bool isDispose);
        bool isClientDispose();
    }
}
