/*
 * Item base that stores an integer index, holding -1 whenever no index is assigned.
 */
using UnityEngine;

namespace SDK.Lib
{
	public class IndexItemBase:GObject
	{
		protected int mIndex;

		public IndexItemBase ()
		{
			// -1 is the unassigned state that resetIndex restores.
			mIndex=-1;
		}

		public void init()
		{
		}
		
		public void dispose()
		{

		}

		/** 获得下标 */
		public int getIndex()
		{
			return mIndex;
		}
                
		/** 设置下标 */
		public void setIndex( int value)
		{
			mIndex=value;
		}
		
		/** 重置下标 */
		public void resetIndex()
		{
			mIndex=-1;
		}
                
	}
}
