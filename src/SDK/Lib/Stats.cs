using UnityEngine;

namespace SDK.Lib
{
//----------------------------------------------------------------------
// stats系统,显示fps之类的debug信息
public class Stats {
	//
	// 构造函数,只需要初始化成员变量，不需要做重活
	// 
	public Stats()
	{
	}
	//
	// Init call when enter state 
	//
	public void init()
	{
	}
	//
	// Exit call when exit state
	//
	public void dispose()
	{
	}
	//
	// Step is frame step
	//
	public void update()
	{
	}
}
}
