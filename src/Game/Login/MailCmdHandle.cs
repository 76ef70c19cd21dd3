/*
 * Creates the mail pull and push proxies in slot 7, registers the mail pull method names, and
 * attaches push handlers. Those handlers update the mail manager and the shared new-mail flags and
 * fire global UI events. Every handler first checks isStopNetHandle and returns without replying
 * when it is set. Otherwise it ends by calling the same method name back with the shared empty
 * message.
 */
using GameBox.Service.GiantLightServer;
using SDK.Lib;
using plane;
using rpc;
using ProtoBuf;

namespace Game.Login
{
	/*
	 * 邮件服务器监听处理
	 */
	public class MailCmdHandle
	{
		/// <summary>
		/// A single empty message is reused as the reply body for every acknowledgement in this
		/// class.
		/// </summary>
		private EmptyMsg emptyMsg;
		public MailCmdHandle()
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
			// Slot 7 is filled before the Register calls below, so the names land on the newly
			// created proxy.
			Ctx.mInstance.mProxyPull_GB[7] = Ctx.mInstance
				.mLightServer_GB.CreateProxy<IMail>("plane.Mail", ServiceType.PULL);
			Ctx.mInstance.mProxyPull_GB[7].Register("ReqMailList", null);
			Ctx.mInstance.mProxyPull_GB[7].Register("ReadMail", null);
			Ctx.mInstance.mProxyPull_GB[7].Register("ExtractMail", null);
			Ctx.mInstance.mProxyPull_GB[7].Register("DelMail", null);
			Ctx.mInstance.mProxyPull_GB[7].Register("AllExtract", null);
			Ctx.mInstance.mProxyPull_GB[7].Register("AllDel", null);

			Ctx.mInstance.mProxyPush_GB[7] = Ctx.mInstance
				.mLightServer_GB.CreateProxy<IMailPush>("plane.MailPush", ServiceType.PUSH);
			Ctx.mInstance.mProxyPush_GB[7]
				.Register("NotifyUnreadMail", this.OnNotifyUnreadMail);
			Ctx.mInstance.mProxyPush_GB[7]
				.Register("NotifyMailList", this.OnNotifyMailList);
			Ctx.mInstance.mProxyPush_GB[7]
				.Register("NotifyMailData", this.OnNotifyMailData);
			Ctx.mInstance.mProxyPush_GB[7]
				.Register("NotifyMailObjExtracted", this.OnNotifyMailObjExtracted);
			Ctx.mInstance.mProxyPush_GB[7]
				.Register("NotifyMailDel", this.OnNotifyMailDel);
			Ctx.mInstance.mProxyPush_GB[7]
				.Register("NotifyNoUnreadMail", this.OnNotifyNoUnreadMail);
		}
		/*
		 * 新邮件提示
		 */
        private void OnNotifyUnreadMail(string methodName, IExtensible obj)
        {
            EmptyMsg msg = obj as EmptyMsg;
            if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                return;
            }

			// The new-mail event is dispatched only outside a game. The flags below are set either
			// way, so the unread state is kept even when the event is held back.
			if (!Ctx.mInstance.mShareData.isInGameing)
			{
				Ctx.mInstance.mGlobalDelegate.mNewMailGetDispatch.dispatchEvent(null);
			}
			Ctx.mInstance.mShareData.isGetNewMail = true;
			Ctx.mInstance.mMailManager.isGetNewMail = true;
			Ctx.mInstance.mMailManager.isHaveUnReadMail = true;
            Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
        }
		private void OnNotifyMailList(string methodName, IExtensible obj)
		{
			MailListMsg msg = obj as MailListMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			// One addOneNewMail call per entry. An empty list adds nothing but is still
			// acknowledged.
			for (int i = 0, len = msg.mails.Count; i < len; ++i)
			{
				Ctx.mInstance.mMailManager
					.addOneNewMail(msg.mails[i].id, msg.mails[i].title,
					               msg.mails[i].sender, msg.mails[i].leftsecs, msg.mails[i].state);
			}
			Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
		}
		private void OnNotifyMailData(string methodName, IExtensible obj)
		{
			OneMailContentMsg msg = obj as OneMailContentMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			Ctx.mInstance.mMailManager.ReadMail(msg);
			Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
		}
		private void OnNotifyMailObjExtracted(string methodName, IExtensible obj)
		{
			MailidMsg msg = obj as MailidMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			// An id not found in the manager skips all local updates and events, but the push is
			// still acknowledged below.
			MailCotentManager tmp_content
				= Ctx.mInstance.mMailManager.getItemByKey(msg.id);
			if (tmp_content != null)
			{
				tmp_content.isReaded = true;
				tmp_content.isAreadyGettedGifts = true;
				// Gifts are cleared only when the mail's content has been loaded.
				if (tmp_content.mail != null)
				{
					tmp_content.mail.gifts.Clear();
				}


				// IsAreadyGet true tells open-mail listeners that this mail's attachments are
				// taken. The list refresh and the Lua notice follow.
				MailCotentManager.MailParam tmp_param = new MailCotentManager.MailParam();
				tmp_param.UID = msg.id;
				tmp_param.IsAreadyGet = true;
				Ctx.mInstance.mGlobalDelegate.mOpenOneMailDispatch.dispatchEvent(tmp_param);
				Ctx.mInstance.mGlobalDelegate.mAddNewMailDispatch.dispatchEvent(null);
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", "已成功领取附件");
			}
			Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
		}
		private void OnNotifyMailDel(string methodName, IExtensible obj)
		{
			MailidMsg msg = obj as MailidMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			Ctx.mInstance.mMailManager.DeleteMail(msg.id);
			Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
		}
		private void OnNotifyNoUnreadMail(string methodName, IExtensible obj)
		{
			EmptyMsg msg = obj as EmptyMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}

			// The event fires before the flags are cleared, so listeners still see
			// isHaveUnReadMail as true.
			Ctx.mInstance.mGlobalDelegate.mAllMailReadedDispatch.dispatchEvent(null);

			Ctx.mInstance.mMailManager.isHaveUnReadMail = false;
			Ctx.mInstance.mShareData.isGetNewMail = false;
			Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
		}
		private void OnNotifyMailRead(string methodName, IExtensible obj)
		{
			MailidMsg msg = obj as MailidMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
		}
		private void OnBatchNotifyMailRead(string methodName, IExtensible obj)
		{
			MailidListMsg msg = obj as MailidListMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
		}
		private void OnBatchNotifyMailExtracted(string methodName, IExtensible obj)
		{
			MailidListMsg msg = obj as MailidListMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			// Applies the same per-id update as the single-mail case. The events are fired once
			// after the loop rather than per id.
			for (int i = 0, len = msg.ids.Count; i < len; ++i)
			{
				MailCotentManager tmp_content
					= Ctx.mInstance.mMailManager.getItemByKey(msg.ids[i]);
				if (tmp_content != null)
				{
					tmp_content.isReaded = true;
					tmp_content.isAreadyGettedGifts = true;
					if (tmp_content.mail != null)
					{
						tmp_content.mail.gifts.Clear();
					}
				}
			}

			Ctx.mInstance.mGlobalDelegate.mAddNewMailDispatch.dispatchEvent(null);

			MailCotentManager.MailParam tmp_param = new MailCotentManager.MailParam();
			// The open-mail event uses the currently read mail's uid, not an id from the message.
			// getNowReadMail must return a mail here, or this line throws.
			tmp_param.UID = Ctx.mInstance.mMailManager.getNowReadMail().getUid();
			tmp_param.IsAreadyGet = true;
			Ctx.mInstance.mGlobalDelegate.mOpenOneMailDispatch.dispatchEvent(tmp_param);

			Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
		}
		private void OnBatchNotifyMailDel(string methodName, IExtensible obj)
		{
			MailidListMsg msg = obj as MailidListMsg;
			if (Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				return;
			}
			// The whole id list goes to DeleteAllMail in one call.
			Ctx.mInstance.mMailManager.DeleteAllMail(msg);
			Ctx.mInstance.mProxyPush_GB[7].Call(methodName, emptyMsg);
		}
	}
}
