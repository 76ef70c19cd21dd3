/*
 * Lazily creates one shared T per closed generic type on the first getSingleton. dispose on any
 * instance clears it, so the next call builds a new one.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 单例：第一次获取时创建；dispose 清掉单例，之后 isValid 为 false，再获取时重新创建
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        protected static T msSingleton;

        public static T getSingleton()
        {
            if (msSingleton == null)
            {
                msSingleton = new T();
            }

            return msSingleton;
        }

        public static bool isValid()
        {
            return msSingleton != null;
        }

        public virtual void dispose()
        {
            msSingleton = null;
        }
    }
}
