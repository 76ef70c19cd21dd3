/*
 * Binds the activity pull and push proxies into slot 8 of the shared proxy tables and listens for
 * icon-state pushes. Unless network handling is stopped, an icon-state push with id 2 sets the
 * share button's visibility in Lua, and every handled push is answered with an empty message under
 * the same method name.
 */
using GameBox.Service.GiantLightServer;
using SDK.Lib;
using plane;
using rpc;
using ProtoBuf;

namespace Game.Login
{
	/*
	 * 活动部分服务器监听
	 */
	public class ActivityCmdHandle
	{
		private EmptyMsg emptyMsg;
		public ActivityCmdHandle()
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
			Ctx.mInstance.mProxyPull_GB[8] = Ctx.mInstance.mLightServer_GB
				.CreateProxy<IActivity>("plane.Activity", ServiceType.PULL);
			Ctx.mInstance.mProxyPush_GB[8] = Ctx.mInstance.mLightServer_GB
				.CreateProxy<IActivityPush>("plane.ActivityPush", ServiceType.PUSH);

			Ctx.mInstance.mProxyPush_GB[8]
				.Register("NotifyIconState", this.OnNotifyIconState);
		}
		public void OnNotifyIconState(string methodName, IExtensible obj)
		{
			IconStateMsg msg = obj as IconStateMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			// Only icon id 2 goes to Lua. An open value of 1 shows the button and any other value
			// hides it.
			if (msg.id == 2)
			{
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("SetShareBtnVisible", 1 == msg.open);
			}
			Ctx.mInstance.mProxyPush_GB[8]
				.Call(methodName, emptyMsg);
		}
	}
}
