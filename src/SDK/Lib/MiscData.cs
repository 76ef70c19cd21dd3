using UnityEngine;

namespace SDK.Lib
{
	/// <summary>
    /// 杂项数据（这是一个乱七八糟的集合数据）
    /// </summary>
	public class MiscData
	{
		//构造函数
		public MiscData()
		{
		}
        
		//初始化
		public void init()
		{
		}

		//资源回收
		public void dispose()
		{

		}

	}
}
