/*
 * String-keyed counterpart of the BufferType factory, backed by Ctx.mInstance.mObjectStrIdPoolSys.
 * newObject looks up the pool with the caller's bufferType string. deleteObject files the object
 * under its own getBufferUniqueId value. So newObject can get an object back from the pool only
 * when those two strings match.
 */
using SDK.Lib;

namespace SDK.Lib
{
    /**
     * 说明：这个简易因为对象工厂，主要用于对象的创建
     * 并设置好对象的 setIsUsePool 属性
     */
    public class StrIdBufferObjectFactory
    {
        public StrIdBufferObjectFactory()
        {
        }

        /**
         * 说明：这里创建对象时，也设置好对象的缓存属性
         * 作用：1）缓存对象，加快创建速度；2）减小对象的回收频率，流畅游戏游戏卡顿
         */
        public static T newObject<T>(string bufferType, bool isUsePool = true) where T : class, IRecycle, new()
        {
            T resObj = null;

            if (isUsePool)
            {
                // If the pooled object is of another type, the as-cast yields null and a new T is
                // created; setIsUsePool below applies to either case.
                resObj = getObject(bufferType) as T;
            }

            if (resObj == null)
            {
                resObj = new T();
            }

            resObj.setIsUsePool(isUsePool);

            return resObj;
        }

        /**
         * 说明：对象统一删除方法
         * 作用：缓存删除的对象，对于需要频繁创建的对象缓存起来，可以避免频繁的创建内存，加快速度
         */
        public static void deleteObject(IStrIdRecycle obj)
        {
            if (obj != null)
            {
                if (obj.isUsePool())
                {
                    Ctx.mInstance.mObjectStrIdPoolSys.returnObject(obj.getBufferUniqueId(), obj);//进入缓存
                    obj.putInPool();
                }
                else
                {
                    obj.dispose();//自动销毁
                }
            }
        }

        /**说明：调用者，需要自主确定obj的合法性*/
        public static IRecycle getObject(string bufferType)
        {
            IRecycle obj = null;
            obj = Ctx.mInstance.mObjectStrIdPoolSys.getObject(bufferType);
            if (obj != null)
            {
                obj.getFromPool();
            }

            return obj;
        }
    }
}
