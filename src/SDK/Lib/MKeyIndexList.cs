/*
 * Keeps values in an ordered list alongside a key-to-value dictionary, so items can be reached
 * both by position and by key. Every add and remove updates both structures together, and count
 * reads the list.
 */
using System;
using UnityEngine;

namespace SDK.Lib
{
	public class MKeyIndexList<TKey, TValue> where TValue : class
	{
		protected MList<TValue> mList;
		protected MDictionary<TKey, TValue> mIndexDic;
		
		/** 构造 */
		public MKeyIndexList()
		{
			mList=new MList<TValue>();
			mList.setIsSpeedUpFind(true);
			mList.setIsOpKeepSort(true);
			
			mIndexDic=new MDictionary<TKey, TValue>();
		}
		
		/** 清空 */
		public void Clear()
		{
			this.clear();
		}
		
		/** 清空 */
		public void clear()
		{
			mList.clear();
			mIndexDic.clear();
		}
		
		/** 获取列表 */
		public MList<TValue> getList()
		{
			return mList;
		}

		public TValue get(Int32 index)
		{
			return mList.get(index);
		}

		/** 获取映射表 */
		public MDictionary<TKey, TValue> getIndexDic()
		{
			return mIndexDic;
		}
		
		/** 添加 */
		public void add(TKey key,TValue value)
		{

			// A key already present leaves both structures unchanged.
			if(!mIndexDic.ContainsKey(key))
			{
				mList.add(value);
				mIndexDic.add(key,value);
			}
		}

		public void addToFirst(TKey key,TValue value)
		{
			// Inserts at position 0 instead of appending, without the duplicate-key check add
			// performs.
			mList.Insert(0,value);
			mIndexDic.add(key,value);
		}

		public void addToSecond(TKey key,TValue value)
		{
			mList.Insert(1,value);
			mIndexDic.add(key,value);
		}
		
		/** 移除*/
		public void Remove(TKey key)
		{
			this.remove(key);
		}
		
		/** 移除*/
		public void remove(TKey key)
		{
			if(mIndexDic.ContainsKey(key))
			{
				// The list entry is found through the value the key maps to, so the dictionary
				// must be read before the key is removed.
				mList.remove(mIndexDic.value(key));
				
				mIndexDic.remove(key);
			}
		}

		/** 获取并移除对应组 */
		public TValue getAndRemoveByKey(TKey key)
		{
			TValue obj=this.value(key);
			
			this.remove(key);
			
			return obj;
		}

		/** 根据组值取得此值,未找到时返回null */
		public TValue value(TKey key)
		{
			// Missing keys yield null, which the class constraint on TValue permits.
			TValue re=null;
			if(mIndexDic.ContainsKey(key))
			{
				re=mIndexDic.value(key);
			}
			return re;
		}
		
		/** 总数*/
		public int Count()
		{
			return this.count();
		}
		
		/** 总数*/
		public int count()
		{
			return mList.Count();
		}

		public bool ContainsKey(TKey key)
		{
			return mIndexDic.ContainsKey(key);
		}
	}
}
