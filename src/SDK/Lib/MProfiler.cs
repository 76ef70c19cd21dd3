/*
 * Hierarchical timing profiler: paired enter and exit calls build a tree of MProfileInfo nodes
 * under a lazily created root. Each node is keyed by block name under its parent and accumulates
 * call count, total, min and max elapsed milliseconds. Start or stop requests only set
 * mIsStartProfile. They take effect in checkInternalState, which runs inside enter when no block
 * is open: starting schedules a wipe of old data, and stopping schedules a report. report and wipe
 * called while blocks are open set flags instead, and those flags are handled the same way.
 * Reports go to the log system, with children listed by total time, largest first, and indented by
 * depth.
 */
using System;
using UnityEngine;

namespace SDK.Lib
{
// Profiler
public class MProfiler {
   /// <summary>
   /// mReallyEnabled starts true, but the first enter runs checkInternalState at depth zero and
   /// overwrites it with mEnabled, so nothing is timed until profiling has been started.
   /// </summary>
   public MProfiler() {
		mEnabled = false;
		mNameFieldWidth = 50;
		mDataWidth = 8;
		mIndentAmount = 4;
		mReallyEnabled = true;
		mWantReport = false;
		mWantWipe = false;
		mStackDepth = 0;
		mRootNode = null;
		mCurrentNode = null;
		mRootNode = null;
		mIsStartProfile = false;
		mRootNodeName = "Root";
		mPrintLog = false;
   }

   public void init() {
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log("MProfiler::init", LogTypeId.eLogProfileDebug);
		}
   }

   public void dispose() {
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log("MProfiler::dispose", LogTypeId.eLogProfileDebug);
		}
   }
   
   public bool isStartProfile() {
	   return mIsStartProfile;
   }
   
	public void setIsStartProfile(bool value) {
		mIsStartProfile = value;
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log( string.Format("MProfiler::setIsStartProfile, IsStartProfile = {0}", mIsStartProfile), LogTypeId.eLogProfileDebug);
		}
	}
	
	public void toggleIsStartProfile() {
		mIsStartProfile = !mIsStartProfile;
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log( string.Format("MProfiler::toggleIsStartProfile, IsStartProfile = {0}", mIsStartProfile), LogTypeId.eLogProfileDebug);
		}
	}
   
	/// <summary>
	/// State changes only happen between top-level blocks, so a tree is never recorded half enabled
	/// and half disabled. A pending wipe runs before a pending report in the same call.
	/// </summary>
	protected void checkInternalState() {
		//----------------------------------------------------------------------
		// 如果栈深度为0时进入
		// Called when the stack depth is 0 to initiate wiping, toggling enable or activity or doing the actual report.
		//----------------------------------------------------------------------
		if (mStackDepth == 0) {
			//------------------------------------------------------------------
			// 启动profile
			// Start wants wipe, and prepares to be enabled.
			//------------------------------------------------------------------
			if (mIsStartProfile) {
				//--------------------------------------------------------------
				// Log打印
				if (mPrintLog != true)
				{
					// mPrintLog is never reset, so this start message is logged only the first
					// time a start is seen.
					mPrintLog = true;
					if (MacroDef.ENABLE_LOG)
					{
						Ctx.mInstance.mLogSys.log( string.Format("MProfiler::checkInternalState, StackDepth = {0}, IsStartProfile = {1}, Enabled = {2}", mStackDepth, mIsStartProfile, mEnabled), LogTypeId.eLogProfileDebug);
					}
				}
				// Only the transition from stopped to started schedules a wipe, so repeated checks
				// while running keep accumulating data.
				if (!mEnabled) {
					//--------------------------------------------------------
					// 意味着第一次启动profile
					// 设置想要被wipe为true
					// 设置enabled为true
					if (MacroDef.ENABLE_LOG)
					{
						Ctx.mInstance.mLogSys.log( "MProfiler::checkInternalState, StartWantWipe", LogTypeId.eLogProfileDebug);
					}
					mWantWipe = true;
					mEnabled = true;
				}
			} 
			//------------------------------------------------------------------
			// Want to be disabled and generate and report.
			else {
				//--------------------------------------------------------------
				// Enabled 意味着已经启动profile，现在需要生成报告
				if (mEnabled) {
					if (MacroDef.ENABLE_LOG)
					{
						Ctx.mInstance.mLogSys.log( "MProfiler::checkInternalState, StartWantReport", LogTypeId.eLogProfileDebug);
					}
					//----------------------------------------------------------
					mWantReport = true;
					// Stopping turns mReallyEnabled off in this same call, so the report describes
					// data gathered up to the last top-level exit.
					mEnabled = false;
				}
			}
			//------------------------------------------------------------------
			// 功能是否启动
			mReallyEnabled = mEnabled;
			//------------------------------------------------------------------
			// wipe 所有的数据
			if (mWantWipe) {
				if (MacroDef.ENABLE_LOG)
				{
					Ctx.mInstance.mLogSys.log( "MProfiler::checkInternalState, doWipe", LogTypeId.eLogProfileDebug);
				}
				// Runs before the report so a start-stop pair in one check can never report stale
				// data.
				doWipe();									
			}
			//------------------------------------------------------------------
			// 生成报告，报告中会打印log的
			if (mWantReport) {
				if (MacroDef.ENABLE_LOG)
				{
					Ctx.mInstance.mLogSys.log( "MProfiler::checkInternalState, doReport", LogTypeId.eLogProfileDebug);
				}
				doReport();
			}
		}
	}
   
	public void enter(string blockName) {
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log( string.Format("MProfiler::enter, blockName = {0}, ReallyEnabled = {1}, StackDepth = {2}", blockName, mReallyEnabled, mStackDepth), LogTypeId.eLogProfileDebug);
		}
		//----------------------------------------------------------------------
		// 如果当前节点为NULL时需要初始化
		if (mCurrentNode == null) {
			// The root is never entered or exited itself, so it gets no activations or times of
			// its own.
			mRootNode = new MProfileInfo(mRootNodeName, null);
			mCurrentNode = mRootNode;
		}
		//----------------------------------------------------------------------
		// 检测状态
		checkInternalState();
		//----------------------------------------------------------------------
		// 栈深度自增
		mStackDepth++;
		//----------------------------------------------------------------------
		// reallyEnabled 为false时直接返回
		if (!mReallyEnabled) {
			// The depth was already incremented, so callers must still call exit to keep
			// mStackDepth balanced while disabled.
			return;
		}
		//----------------------------------------------------------------------
		// 如果当前节点的没有child
		MProfileInfo child = mCurrentNode.mChildren[blockName];
		// Nodes are reused by name, so repeated entries of the same block under the same parent
		// accumulate into one node, while the same name under a different parent gets a separate
		// node.
		if (child == null) {
			//--------------------------------------------------------------
			// 首先创建节点，并设置它的Parent节点为mCurrentNode
			child = new MProfileInfo(blockName, mCurrentNode);
			//--------------------------------------------------------------
			// 当前节点设置children[blockName]
			mCurrentNode.mChildren[blockName] = child;
		}
		//----------------------------------------------------------------------
		// 当前节点往下走一步
		mCurrentNode = child;
		//----------------------------------------------------------------------
		// 记录时间
		mCurrentNode.mStartTime = UtilApi.getFloatUTCMilliseconds();
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log( string.Format("MProfiler::enter, blockName = {0}, StartTime = {1}", blockName, mCurrentNode.mStartTime), LogTypeId.eLogProfileDebug);
		}
	}
	/// <summary>
	/// exit does not call checkInternalState, so pending start, stop, report or wipe requests wait
	/// for the next top-level enter.
	/// </summary>
	public void exit(string blockName) {
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log( string.Format("MProfiler::exit, blockName = {0}, ReallyEnabled = {1}, StackDepth = {2}", blockName, mReallyEnabled, mStackDepth), LogTypeId.eLogProfileDebug);
		}
		//----------------------------------------------------------------------
		// 栈深度自减
		mStackDepth--;
		//----------------------------------------------------------------------
		// reallyEnabled 为false时直接返回
		if (!mReallyEnabled) {
			// Depth is decremented before this check so it stays balanced whether or not timing is
			// active.
			return;
		}
		//----------------------------------------------------------------------
		// 节点的名字不匹配时抛出异常
		if (blockName != mCurrentNode.mName) {
			// By this point the depth has already been decremented while the current node has not
			// moved up.
			throw new Exception("MProfiler::exit, Mismatched Profiler.enter/Profiler.exit calls, got '"+mCurrentNode.mName+"' but was expecting '"+blockName+"'");
		}
		//----------------------------------------------------------------------
		// 时间统计
		double currentTime = UtilApi.getFloatUTCMilliseconds();
		// Example: a start of 1000.0 and a current time of 1012.5 add 12.5 ms to the total for one
		// activation.
		double elapsedTime = currentTime - mCurrentNode.mStartTime;
		//----------------------------------------------------------------------
		// 周期激活次数自增
		mCurrentNode.mActivations++;
		//----------------------------------------------------------------------
		// 总时间
		mCurrentNode.mTotalTime += elapsedTime;
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log( string.Format("MProfiler::exit, blockName = {0}, TotalTime = {1}, currentTime = {2}", blockName, mCurrentNode.mTotalTime, currentTime), LogTypeId.eLogProfileDebug);
		}
		//----------------------------------------------------------------------
		// 一个周期的最大时间
		if (elapsedTime > mCurrentNode.mMaxTime) {
			// The maximum is updated independently of the minimum, so a single call can set both.
			mCurrentNode.mMaxTime = elapsedTime;
		}
		//----------------------------------------------------------------------
		// 一个周期的最小时间
		if (elapsedTime < mCurrentNode.mMinTime) {
			mCurrentNode.mMinTime = elapsedTime;
		}
		//----------------------------------------------------------------------
		// 当前节点往回走一步
		mCurrentNode = mCurrentNode.mParent;
	}
   
	//----------------------------------------------------------------------
	// 生成profile报告
	// 如果栈深度大于0，延后到回到根时生成报告
	public void report() {
		// A deferred report is produced at the start of the next top-level enter, not when the
		// last exit returns.
		if (mStackDepth > 0) {
			mWantReport = true;
			return;
		}
		doReport();
	}
   
	public void wipe() {
		// Deferred the same way as report, so data inside an open block is never cleared
		// mid-measurement.
		if (mStackDepth > 0) {
			mWantWipe = true;
			return;
		}
		doWipe();			
	}

	/// <summary>
	/// Lets a caller assert that every enter has been matched by an exit before continuing.
	/// </summary>
	public void ensureAtRoot() {
		if (mStackDepth > 0) {
			throw new Exception("MProfiler::ensureAtRoot, Not at root!");
		}
	}
   
	protected bool mEnabled ;					//是否启动了profile
	protected int mNameFieldWidth ;				//mNameFieldWidth是profile生成报告时节点名占用的宽
	protected int mDataWidth ;					//mDataWidth是profile生成报告时数据占用的宽
	protected int mIndentAmount ;				//mIndentAmount是profile生成报告时向右偏移的间隔
	/// <summary>
	/// A snapshot of mEnabled taken at depth zero. enter and exit consult it, so a block opened
	/// while disabled is never timed.
	/// </summary>
	protected bool mReallyEnabled ;				//mReallyEnabled说明profile功能是否启动了profile
	protected bool mWantReport ;				//mWantReport表示是否需要生成报告
	protected bool mWantWipe ;					//mWantWipe表示是否想wipe所有的数据
	/// <summary>
	/// Counts open enter calls whether or not timing is active.
	/// </summary>
	protected int mStackDepth ;					//mStackDepth表示栈的深度
	protected MProfileInfo mRootNode ;			//记录Profile的根节点
	/// <summary>
	/// Null until the first enter. It moves down one level on each timed enter and back to the
	/// parent on each timed exit.
	/// </summary>
	protected MProfileInfo mCurrentNode; 		//mCurrentNode是Profile一次周期内的当前节点
	
	/// <summary>
	/// The requested state. mEnabled only follows it at the next depth-zero check.
	/// </summary>
	protected bool mIsStartProfile;						//Profile功能是否已经启动\过
	/// <summary>
	/// reportNode also identifies the root by comparing against this name, so any node with the
	/// same name gets the root's special time handling.
	/// </summary>
	protected string mRootNodeName;						//根节点的名字
	protected bool mPrintLog;							//是否已经打印过Profile启动的Log
   
	/// <summary>
	/// The flag is cleared first so a later check does not produce a second report. Each header
	/// label is right-aligned by padding with width minus label length, for example 50 - 4 = 46
	/// spaces before "name", and "Total ms" gets no padding at width 8.
	/// </summary>
	private void doReport() {
		mWantReport = false;
		string reportStr = string.Format("[{0}{1}][{2}{3}][{4}{5}][{6}{7}][{8}{9}][{10}{11}][{12}{13}][{14}{15}][{16}{17}]", 
										UtilStr.toStringByCount(mNameFieldWidth-"name".Length, " "), "name",
										UtilStr.toStringByCount(mDataWidth-"Total%".Length, " "), "Total%",
										UtilStr.toStringByCount(mDataWidth-"Self%".Length, " "), "Self%",
										UtilStr.toStringByCount(mDataWidth-"Calls".Length, " "), "Calls",
										UtilStr.toStringByCount(mDataWidth-"Total ms".Length, " "), "Total ms",
										UtilStr.toStringByCount(mDataWidth-"self ms".Length, " "), "self ms",
										UtilStr.toStringByCount(mDataWidth-"AvgMs".Length, " "), "AvgMs",
										UtilStr.toStringByCount(mDataWidth-"MinMs".Length, " "), "MinMs",
										UtilStr.toStringByCount(mDataWidth-"MaxMs".Length, " "), "MaxMs");
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log( reportStr, LogTypeId.eLogProfile);
		}
		//从根节点开始递归遍历，还没有 enter 过时没有根节点
		if (mRootNode != null) {
			reportNode(mRootNode, 0);
		}
	}
	/// <summary>
	/// After the loop, self time = total minus the sum of the children's totals. For example, 10 ms
	/// with children of 3 and 4 gives 3 ms. A leaf's self time is its total time.
	/// </summary>
	private void reportNode(MProfileInfo profileInfo, int indent) {
		bool hasChild = false;
		double totalChildTime = 0;
		// This starting value is what a node with no children keeps as its self time.
		profileInfo.mSelfTime = profileInfo.mTotalTime;
		foreach ( var profileInfoInK in profileInfo.mChildren)
		{
			//有孩子的话置得子节点的的Self时间
			MProfileInfo childProfileInfo = profileInfoInK.Value;
			hasChild = true;

			profileInfo.mSelfTime = profileInfo.mTotalTime - totalChildTime - childProfileInfo.mTotalTime;
			totalChildTime += childProfileInfo.mTotalTime;
		}
		//如果是根节点，根节点的时间应该特殊处理
		if (profileInfo.mName == mRootNodeName) {
			// The root's own total is never accumulated, so it is replaced by the sum of top-level
			// blocks before any child is formatted. With top-level blocks of 6 and 4 ms, the root
			// gets 10, and the 6 ms block shows 60.00 in Total%.
			profileInfo.mTotalTime = totalChildTime;
			profileInfo.mSelfTime = 0;
		}
		//打印节点信息
		string logReport = string.Empty;
		// Only the root is reported at indent 0, and it prints just its label without statistics.
		if (indent == 0) {
			logReport = "+Root";
		}
		else {
			logReport = formatProfile(indent, hasChild, profileInfo);
		}
		if (MacroDef.ENABLE_LOG)
		{
			Ctx.mInstance.mLogSys.log( logReport, LogTypeId.eLogProfile);
		}
		//获取所有子节点
		MList<MProfileInfo> childList = new MList<MProfileInfo>();
		// Children are copied into a list so they can be sorted without touching the name-keyed
		// collection.
		foreach (var profileInfoKV in profileInfo.mChildren)
		{
			MProfileInfo childProfileInfo = profileInfoKV.Value;
			childList.push(childProfileInfo);
		}
		//对节点按照totalTime进行排序
		childList.Sort(new Comparison<MProfileInfo>(sortByTotalTime));
		//循环处理所有的节点
		foreach ( var childInfo in childList.list() )
		{
			// Depth-first recursion prints each child's whole subtree directly beneath that
			// child's line.
			reportNode(childInfo, indent + 1);
		}
	}
	//----------------------------------------------------------------------
	//wipe节点数据
	private void doWipe(MProfileInfo profileInfo = null) {
		// Called with no argument, it starts from the root and does nothing if no block has ever
		// been entered. Each node is wiped before its children are visited.
		mWantWipe = false;
		if (profileInfo == null) {
			if (mRootNode != null) {
				doWipe(mRootNode);
			}
			return;
		}
		profileInfo.wipe();
		foreach ( var profileInfoKV in profileInfo.mChildren)
		{
			MProfileInfo childProfileInfo = profileInfoKV.Value;
			doWipe(childProfileInfo);
		}
	}
	//----------------------------------------------------------------------
	//按照totalTime大小排序排序
	protected int sortByTotalTime(MProfileInfo a, MProfileInfo b) {
		// Returns 1 when a is smaller, so larger totals sort first. For example, totals 5 and 3
		// give -1 and 5 is listed first. Equal totals return 0.
		int result = 0;
		if (a.mTotalTime < b.mTotalTime) {
			result = 1;
		}
		else if (a.mTotalTime > b.mTotalTime) {
			result = -1;
		}
		return result;
	}
	//----------------------------------------------------------------------
	//包装打印信息
	protected string formatProfile(int indent, bool hasChild, MProfileInfo profileInfo) {
		// Both percentages divide by the root total that reportNode has just set to the sum of
		// top-level blocks.
		double avgCallsPerRoot = -1;
		if (profileInfo.mParent != null) {
			avgCallsPerRoot = profileInfo.mTotalTime / mRootNode.mTotalTime * 100;
		}
		double avgCallsPerRootForSelf = -1;
		if (profileInfo.mParent != null) {
			avgCallsPerRootForSelf = profileInfo.mSelfTime/mRootNode.mTotalTime*100;
		}		
			
		string indentStr = indent.ToString();
		// The indent number is left-aligned in a column of indent * mIndentAmount characters. For
		// example, indent 2 gives "2" followed by 8 - 1 = 7 spaces.
		string indentFill = UtilStr.toStringByCount(indent*mIndentAmount-indentStr.Length, " ");
		// "+" marks a node with children and "-" marks a leaf.
		string nameStr = (hasChild?"+":"-") + profileInfo.mName;
		// The name column shrinks by the indent width, so the whole line keeps the same total
		// width at every depth.
		string nameFill = UtilStr.toStringByCount(mNameFieldWidth-indent*mIndentAmount-nameStr.Length, " ");
		string avgCallsPerRootStr = avgCallsPerRoot.ToString("F2");
		string avgCallsPerRootFill = UtilStr.toStringByCount(mDataWidth - avgCallsPerRootStr.Length, " ");
		string avgCallsPerRootForSelfStr = avgCallsPerRootForSelf.ToString("F2");
		string avgCallsPerRootForSelfFill = UtilStr.toStringByCount(mDataWidth - avgCallsPerRootForSelfStr.Length, " ");
		string callsStr = profileInfo.mActivations.ToString();
		string callsFill = UtilStr.toStringByCount(mDataWidth - callsStr.Length, " ");
		string totalTimeStr = profileInfo.mTotalTime.ToString("F2");
		string totalTimeFill = UtilStr.toStringByCount(mDataWidth - totalTimeStr.Length, " ");
		string selfTimeStr = profileInfo.mSelfTime.ToString("F2");
		string selfTimeFill = UtilStr.toStringByCount(mDataWidth - selfTimeStr.Length, " ");
		// The average is the total time divided by activations.
		string totalTimeByactivationStr = (profileInfo.mTotalTime/profileInfo.mActivations).ToString("F2");
		// The last three columns pad to a fixed 8 instead of mDataWidth, so they line up with the
		// header only while mDataWidth is 8.
		string totalTimeByactivationFill = UtilStr.toStringByCount(8 - totalTimeByactivationStr.Length, " ");
		string minTimeStr = profileInfo.mMinTime.ToString("F2");
		string minTimeFill = UtilStr.toStringByCount(8 - minTimeStr.Length, " ");
		string maxTimeStr = profileInfo.mMaxTime.ToString("F2");
		string maxTimeFill = UtilStr.toStringByCount(8 - maxTimeStr.Length, " ");
		// The field order matches the header from doReport, with an extra leading column for the
		// indent number.
		string result= string.Format("[{0}{1}][{2}{3}][{4}{5}][{6}{7}][{8}{9}][{10}{11}][{12}{13}][{14}{15}][{16}{17}][{18}{19}]",
													indentStr, indentFill,
													nameFill, nameStr,
													avgCallsPerRootFill,avgCallsPerRootStr,
													avgCallsPerRootForSelfFill,avgCallsPerRootForSelfStr,
													callsFill,callsStr,
													totalTimeFill,totalTimeStr,
													selfTimeFill,selfTimeStr,
													totalTimeByactivationFill,totalTimeByactivationStr,
													minTimeFill,minTimeStr,
													maxTimeFill,maxTimeStr);
		return result;
	}
}
}
