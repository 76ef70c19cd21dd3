/*
 * Holds the pool flag for buffered objects; init and the pool hooks do nothing here.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 缓存对象的池状态：是否使用缓存池（由工厂设置，删除时据此放回池中或销毁）
    /// </summary>
    public class BufferObjectBase
    {
        protected bool mIsUsePool;

        public BufferObjectBase()
        {
            mIsUsePool = false;
        }

        public void init()
        {
        }

        public void getFromPool()
        {
        }

        public void putInPool()
        {
        }

        public bool isUsePool()
        {
            return mIsUsePool;
        }

        public void setIsUsePool(bool value)
        {
            mIsUsePool = value;
        }

        public void destroy()
        {
            // destroy only clears the pool flag.
            mIsUsePool = false;
        }
    }
}
