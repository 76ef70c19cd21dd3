/*
 * A single pool of mixed IRecycle objects. deleteObj stores an object once. newObject removes and
 * returns the first stored object of exactly type T, calling getFromPool on it, or creates a new
 * T.
 */
using System;

namespace SDK.Lib
{
    /**
     * 说明：缓存容器
     * 作用：存储不同类型的对象
     */
    public class PoolSys
    {
        protected MList<IRecycle> mPoolList;

        public PoolSys()
        {
            mPoolList = new MList<IRecycle>();
            mPoolList.setIsSpeedUpFind(true);
        }

        public T newObject<T>() where T : IRecycle, new()
        {
            T resObj = default(T);

            object objTmp = null;
            bool isFound = false;//是否找到
            for (int i = 0; i < mPoolList.Count(); ++i)
            {
                objTmp = mPoolList[i];
                // The match is on exact type, so a pooled subclass of T is not returned for T; the
                // scan is linear in the pool size.
                if (typeof(T) == objTmp.GetType())
                {
                    isFound = true;
                    resObj = (T)objTmp;
                    mPoolList.RemoveAt(i);
                    resObj.getFromPool();
                    break;
                }
            }

            if (!isFound)//生成一个新的
            {
                resObj = new T();
            }

            return resObj;
        }

        public void deleteObj(IRecycle obj)
        {
            if (!mPoolList.Contains(obj))
            {
                mPoolList.Add(obj);
            }
        }
    }
}
