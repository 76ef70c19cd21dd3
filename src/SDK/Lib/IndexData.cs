/*
 * Hands out items from a slot array by integer index, so an item's slot number identifies it.
 * newFreeItem takes the first free index and marks it active. It creates the item through the
 * overridable newItem only if that slot is still empty. deleteFreeItem moves the index back
 * without destroying the item, so the same object is reused for that slot. When no index is free,
 * the array grows within the limit set through setTotalNum.
 */
using System;

namespace SDK.Lib
{
    /**一般情况下以数组作为容器所获得的速度要大于其他容器的获得速度,其次泛型>object
     * 说明：以数组做为容器的索引容器
     */
    public class IndexData
    {    
        //初始化数量
        protected int mInitNum;
       
        //管理可用的索引
        protected MList<int> mFreeIndexList;

        //管理已经使用的索引
        protected MList<int> mActiveIndexList;

        //存储
        protected IndexItemBase[] mItemArray;

        /// <summary>
        /// Starts with 32 slots, indices 0 to 31 all free, and a growth limit that is also 32.
        /// </summary>
        public IndexData()
        {
            mTotalNum = 32;
            mInitNum = 32;
            mItemArray = new IndexItemBase[mInitNum];
            mFreeIndexList = new MList<int>();
            mFreeIndexList.setIsSpeedUpFind(true);
            mFreeIndexList.setIsOpKeepSort(false);
            mActiveIndexList = new MList<int>();
            mActiveIndexList.setIsSpeedUpFind(true);
            mActiveIndexList.setIsOpKeepSort(true);

            for (int i = 0, icnt = mInitNum; i < icnt; ++i)
            {
                mFreeIndexList.Add(i);//空闲的物体索引
            }
        }

        public void init()
        {
        }

        public void dispose()
        {
            if (mFreeIndexList != null)
            {
                mFreeIndexList.dispose();
                mFreeIndexList = null;
            }

            if (mActiveIndexList != null)
            {
                mActiveIndexList.dispose();
                mActiveIndexList = null;
            }

            if (mActiveIndexList != null)
            {
                mActiveIndexList.dispose();
                mActiveIndexList = null;
            }

            if (mItemArray != null)
            {
                for(int i = 0, icnt = mItemArray.Length; i < icnt; ++i)
                {
                    if (mItemArray[i] != null)
                    {
                        mItemArray[i].dispose();
                        mItemArray[i] = null;
                    }
                }
                mItemArray = null;
            }
        }

        /// <summary>
        /// Upper bound on slot count when growing; zero or below means growth has no bound.
        /// </summary>
        protected int mTotalNum;

        /**设置搜索总索引数量*/
        public void setTotalNum(int value)
        {
            mTotalNum = value;
        }

        public virtual IndexItemBase newItem()
        {
            return null;
        }

        /**创建一个物体*/
        public IndexItemBase newFreeItem()
        {
            // Growth example: with capacity 32 and limit 100, the array goes to 64, then to 100
            // because 128 would pass the limit, and the next exhaustion throws. With the defaults
            // of 32 and 32, the 33rd active item throws unless setTotalNum was first raised, or
            // set to zero or below.
            int indexTmp = -1;//映射的索引编号
            if (mFreeIndexList.Count() == 0)//自动扩充
            {
                int numTmp = 0;
                if (mTotalNum > 0)
                {
                    if (mInitNum < mTotalNum)
                    {
                        if (2 * mInitNum <= mTotalNum)
                        {
                            numTmp = 2 * mInitNum;
                        }
                        else
                        {
                            numTmp = mTotalNum;
                        }
                    }
                    else
                    {
                        throw new Exception("aaa");
                    }
                }
                else 
                {
                    numTmp = 2 * mInitNum;
                }

                // Existing items are copied into the same slots so their stored indices stay
                // valid; only the new upper slots join the free list.
                IndexItemBase[] itemArrayTmp = mItemArray;
                mItemArray = new IndexItemBase[numTmp];//新容器
                for (int i = 0, icnt = itemArrayTmp.Length; i < icnt; ++i)
                {
                    mItemArray[i] = itemArrayTmp[i];
                }

                for (int i = itemArrayTmp.Length, icnt = mItemArray.Length; i < icnt; ++i)
                {
                    mFreeIndexList.Add(i);//空闲的物体索引
                }

                mInitNum = numTmp;
            }

            //获取空闲的物体
            indexTmp = mFreeIndexList.get(0);//映射的索引编号
            mFreeIndexList.RemoveAt(0);
            //从空闲的列表中删除此物体的索引
            mActiveIndexList.Add(indexTmp);
            //添加此物体的索引

            //创建新的对象
            if (mItemArray[indexTmp] == null)
            {
                // A subclass must return a non-null item from newItem, since the slot index is set
                // on it at once.
                mItemArray[indexTmp] = newItem();
                mItemArray[indexTmp].setIndex(indexTmp);
            }

            return mItemArray[indexTmp];
        }

        /**删除物体*/
        public void deleteFreeItem(IndexItemBase item)
        {
            // An item with index -1 has no slot, and one already freed is no longer active; both
            // are ignored.
            if (item.getIndex() != -1 && mActiveIndexList.Remove(item.getIndex()))
            {
                // The item stays in mItemArray, so a later newFreeItem that picks this index
                // returns the same object. Freed indices go to the end of the free list and are
                // reused after the ones already waiting.
                mFreeIndexList.Add(item.getIndex());
            }
        }
    }
}
