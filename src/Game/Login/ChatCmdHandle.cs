/*
 * Hooks chat handling onto the Social slot of the shared pull and push proxy tables. init_GB only
 * registers on the proxies already in that slot and creates none, so they must exist before it
 * runs. Pull names are registered without a handler. Handled chat pushes go to the chat user
 * manager and are then answered with an empty message under the same method name.
 */
using GameBox.Service.GiantLightServer;
using SDK.Lib;

using plane;
using ProtoBuf;
using rpc;

namespace Game.Login
{
	/*
	 * 聊天部分服务器监听
	 */
    public class ChatCmdHandle
    {
    	private EmptyMsg emptyMsg;
        public ChatCmdHandle()
        {
        	emptyMsg = new EmptyMsg();
        }
        public void init()
        {

        }
        public void dispose()
        {
        }
		/*
		 * 注册
		 */
		public void init_GB()
		{
            // Pull method names get a null callback, so no client code is attached to them here.
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ReqChat", null);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("SendChat", null);
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Register("ReqChatUserInfo", null);

            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Register("NotifyReqChatResponse", this.OnNotifyReqChatResponse);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Register("NotifyOnePrivateChat", this.OnNotifyOnePrivateChat);
            Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Register("NotifyChatUserInfo", this.OnNotifyChatUserInfo);
		}
		private void OnNotifyReqChatResponse(string methodName, IExtensible obj)
		{
			ReqChatResponseMsg msg = obj as ReqChatResponseMsg;
			// Returning here skips both the manager update and the reply call, so no
			// acknowledgement is sent while handling is stopped.
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			Ctx.mInstance.mChatUserManger.NotifyReqChatResponse(msg);
			Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Call(methodName, emptyMsg);
		}
		private void OnNotifyOnePrivateChat(string methodName, IExtensible obj)
		{
			PrivateChatMsg msg = obj as PrivateChatMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			Ctx.mInstance.mChatUserManger.NotifyOnePrivateChat(msg);
			Ctx.mInstance.mProxyPush_GB[(int)eGbItem.Social].Call(methodName, emptyMsg);
		}
		private void OnNotifyChatUserInfo(string methodName, IExtensible obj)
		{
		}
    }
}
