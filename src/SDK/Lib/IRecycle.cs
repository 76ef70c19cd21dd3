/*
 * Pool contract: hooks for entering and leaving a pool, a pooled flag, and dispose.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 可以放进缓存池的对象
    /// </summary>
    public interface IRecycle
    {
        void putInPool();
        void getFromPool();
        void setIsUsePool(bool value);
        bool isUsePool();
        void dispose();
    }
}
