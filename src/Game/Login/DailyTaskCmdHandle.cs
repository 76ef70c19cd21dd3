/*
 * Creates the task pull and push proxies in slot 6, registers the task pull method names, and
 * forwards two task pushes into Lua. Each push is answered with an empty message under its own
 * method name, unless network handling is stopped.
 */
using GameBox.Service.GiantLightServer;
using SDK.Lib;
using plane;
using rpc;
using ProtoBuf;

namespace Game.Login
{
	public class DailyTaskCmdHandle
	{
		private EmptyMsg emptyMsg;
		public DailyTaskCmdHandle()
		{
			emptyMsg = new EmptyMsg();
		}
		public void init()
		{
		}
		public void dispose()
		{
		}
		public void init_GB()
		{
			// Each slot is assigned before its Register calls. Registering first would bind the
			// names to whatever proxy previously sat in slot 6.
			Ctx.mInstance.mProxyPull_GB[6] = Ctx.mInstance
				.mLightServer_GB.CreateProxy<ITask>("plane.Task", ServiceType.PULL);
			Ctx.mInstance.mProxyPull_GB[6].Register("ReqDailyTaskInfo", null);
			Ctx.mInstance.mProxyPull_GB[6].Register("ReqGetDailyTaskReward", null);
			Ctx.mInstance.mProxyPull_GB[6].Register("ReqGetActiveReward", null);
			Ctx.mInstance.mProxyPull_GB[6].Register("NotifyShareGameSuccess", null);

			Ctx.mInstance.mProxyPush_GB[6] = Ctx.mInstance
				.mLightServer_GB.CreateProxy<ITaskPush>("plane.TaskPush", ServiceType.PUSH);
			Ctx.mInstance.mProxyPush_GB[6]
				.Register("NotifyDailyTaskData", this.OnDailyTaskDialogDataMsg);
			Ctx.mInstance.mProxyPush_GB[6]
				.Register("NotifyGetRewardSuccessfully", this.OnNotifyGetRewardSuccessfully);
		}
		private void OnDailyTaskDialogDataMsg(string methodName, IExtensible obj)
		{
			DailyTaskDialogDataMsg msg = obj as DailyTaskDialogDataMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			// The message is passed to Lua as-is. If the cast above fails, Lua receives null.
			Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnDailyTaskDialogDataMsg", msg);
			Ctx.mInstance.mProxyPush_GB[6]
				.Call(methodName, emptyMsg);
		}
		public void OnNotifyGetRewardSuccessfully(string methodName, IExtensible obj)
		{
			GetRewardSuccessfulltMsg msg = obj as GetRewardSuccessfulltMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyGetRewardSuccessfully", msg);
			Ctx.mInstance.mProxyPush_GB[6]
				.Call(methodName, emptyMsg);
		}
	}
}
