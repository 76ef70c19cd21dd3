/*
 * Keeps reusable IRecycle objects in one list per key. returnObject files an object under its key,
 * creating the list on first use, and getObject hands back the oldest entry for that key, or null
 * if there is none. The subclasses fix the key to int or string. dispose calls dispose on every
 * object still pooled and drops all keys.
 */
using System;
using System.Collections.Generic;

namespace SDK.Lib
{
    public class IdPoolSys<TKey> 
    {
        protected MDictionary<TKey, MList<IRecycle>> mId2PoolDic;

        /// <summary>
        /// Scratch reference shared by getObject and returnObject; neither method relies on its
        /// value between calls.
        /// </summary>
        protected MList<IRecycle> mTmpList;

        public IdPoolSys()
        {
            mId2PoolDic = new MDictionary<TKey, MList<IRecycle>>();
            mTmpList = null;
        }
    
        public void init()
        {
        }

        public void dispose()
        {
            releaseAllObject();
        }

        public IRecycle getObject(TKey id)
        { 
            IRecycle recycle = null;
            if(mId2PoolDic.ContainsKey(id))
            {
                mTmpList = mId2PoolDic[id];
                if (mTmpList.Count() > 0)
                {
                    // Removing from index 0 makes each key's list first-in, first-out: an object
                    // returned earlier is handed out before one returned later.
                    recycle = mTmpList[0];
                    mTmpList.RemoveAt(0);
                    mTmpList = null;
                }
            }

            return recycle;
        }

        public void returnObject(TKey id, IRecycle obj)
        {
            if (!mId2PoolDic.ContainsKey(id))
            {
                mId2PoolDic[id] = new MList<IRecycle>();
                mId2PoolDic[id].setIsSpeedUpFind(true);
                mId2PoolDic[id].setIsOpKeepSort(false);
            }
        
            mTmpList = mId2PoolDic[id];
            // A repeated return of the same object is ignored, so one key's list never holds the
            // object twice.
            if (!mTmpList.Contains(obj))
            {
                mTmpList.Add(obj);
            }

            mTmpList = null;
        }

        protected void releaseAllObject()
        {
            // Keys are copied out first, so entries are removed from mId2PoolDic only after the
            // enumeration has finished.
            MList<TKey> keyList = new MList<TKey>();
            foreach(KeyValuePair<TKey, MList<IRecycle>> kvpItem in mId2PoolDic)
            {
                keyList.Add(kvpItem.Key);
            }

            for (int i = 0, icnt = keyList.length(); i < icnt; ++i)
            {
                releaseAllObjectById(keyList[i]);
            }

            keyList.Clear();
            keyList = null;
            mId2PoolDic.clear();
        }

        protected void releaseAllObjectById(TKey id)
        {
            if (mId2PoolDic.ContainsKey(id))
            {
                MList<IRecycle> listTmp =  mId2PoolDic[id];
                IRecycle objTmp = null;
                for (int i = 0, icnt = listTmp.Count(); i < icnt; ++i)
                {
                    objTmp = listTmp[i];
                    objTmp.dispose();
                }

                mId2PoolDic.remove(id);
            }
        }
    }
}
