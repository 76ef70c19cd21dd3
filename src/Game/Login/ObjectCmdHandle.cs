/*
 * Receives server pushes about the player's objects, money, shop list, skins, bullets and effects.
 * Each one either updates client-side player data or hands values to the Lua layer, then echoes an
 * empty reply back to the server. init_GB must run before any push arrives, because it creates the
 * pull and push proxies in the slot indexed by BackLoadState.GO_INIT_ObjectCmd and binds each push
 * method name to its handler. Every registered handler does nothing, not even the reply, while
 * mNetCmdNotify.isStopNetHandle is set. Each reply goes through the same push proxy, using the
 * method name the handler was called with.
 */
using System;

using ProtoBuf;


using SDK.Lib;

namespace Game.Login
{
	public class ObjectCmdHandle
	{
		/// <summary>
		/// Single reply payload shared by every handler's acknowledgement; it is created once in
		/// the constructor, so no handler allocates one per message.
		/// </summary>
		private rpc.EmptyMsg emptyMsg;

		public ObjectCmdHandle()
		{
			emptyMsg = new rpc.EmptyMsg();
		}

		public void init()
		{

		}

		public void dispose()
		{
			
		}

		// 私有服务器读表数据
		// 间接的触发GiantLightServer初始化
		public void init_GB()
		{
			// The pull proxy is stored here but nothing is registered on it in this class; only
			// the push proxy below gets handlers.
			Ctx.mInstance.mProxyPull_GB[(int)BackLoadState.GO_INIT_ObjectCmd] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.IObject> ("plane.Object", GameBox.Service.GiantLightServer.ServiceType.PULL);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.IObjectPush>("plane.ObjectPush", GameBox.Service.GiantLightServer.ServiceType.PUSH);
			// Each string is the server-side push method name, and the proxy calls the paired
			// handler with that name and the decoded message. Registration reads the slot back
			// from mProxyPush_GB, so it has to come after the assignment on the line above.
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("BatchAddObjects", OnBatchAddObjects);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("AddOneObject", OnAddOneObject);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("RemoveOneObject", OnRemoveOneObject);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("BatchRemoveObjects", OnBatchRemoveObjects);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("UpdateOneObject", OnUpdateOneObject);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("PopMessageBox", OnPopMessageBox);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("PopGradientMessage", OnPopGradientMessage);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("NotifyGiftbagSuccess", OnNotifyGiftbagSuccess);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("NotifyAllShopItem", OnNotifyAllShopItem);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("NotifyAllMoneyInfo", OnNotifyAllMoneyInfo);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("UpdateOneMoenyInfo", OnUpdateOneMoenyInfo);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("OnlineSendAllSkins", OnOnlineSendAllSkins);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("AddOneSkin", onAddOneSkin);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("BatchAddSkins", onBatchAddSkins);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("RemoveOneSkin", onRemoveOneSkin);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("BatchRemoveSkins", onBatchRemoveSkins);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("NotifyUseSkinResult", onNotifyUseSkinResult);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("AddOneBullet", onAddOneBullet);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("RemoveOneBullet", onRemoveOneBullet);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("NotifyUseBulletResult", onNotifyUseBulletResult);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("NotifyUseEffectOK", onNotifyUseEffectOK);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Register("CanL", onNotifyCanL);
		}

        // 用户请求获得背包中的对象(废弃此方法)
        public void OnRequestBagObjects(string methodName, IExtensible obj)
        {
        }

        public void OnUseObject(string methodName, IExtensible obj)
		{
			
		}

		/// <summary>
		/// Pack data is updated before Lua's batchAddObjects is called, and that call receives only
		/// the is_request flag, not the list of objects.
		/// </summary>
		private void OnBatchAddObjects(string methodName, IExtensible obj)
		{
			plane.BatchAddObjectsMsg msg = obj as plane.BatchAddObjectsMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				// Logging is per item and happens only when MacroDef.ENABLE_LOG is set; each line
				// carries the list position, name and baseid, so a three-item batch logs positions
				// 0, 1 and 2.
				if (MacroDef.ENABLE_LOG)
				{
					int i = 0, len = msg.addobjs.Count;
					plane.ObjectMsg tmpMsg = null;
					for(; i < len; i++)
					{
						tmpMsg = msg.addobjs[i];
						Ctx.mInstance.mLogSys.log(string.Format("ObjectCmdHandle::OnBatchAddObjects, ObjectIndex= {0}, ObjectName = {1}, ObjectId = {2}", i, tmpMsg.name, tmpMsg.baseid), LogTypeId.eLogPackPieceBug);
					}
				}

				Ctx.mInstance.mPlayerData.mPackData.addObjectListByItem(msg.addobjs);
				Ctx.mInstance.mLuaSystem.batchAddObjects(msg.is_request);
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// Adds a single item to pack data; unlike the batch form, Lua is not called here.
		/// </summary>
		private void OnAddOneObject(string methodName, IExtensible obj)
		{
			plane.AddOneObjectMsg msg = obj as plane.AddOneObjectMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mPlayerData.mPackData.addObjectByItem(msg.addobj);
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// The uid is passed to pack data exactly as sent, with no local lookup first.
		/// </summary>
		private void OnRemoveOneObject(string methodName, IExtensible obj)
		{
			plane.RemoveOneObjectMsg msg = obj as plane.RemoveOneObjectMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mPlayerData.mPackData.removeObjectByThisId(msg.uid);
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// The whole uids list goes to pack data in one call rather than item by item.
		/// </summary>
		private void OnBatchRemoveObjects(string methodName, IExtensible obj)
		{
			plane.BatchRemoveObjectsMsg msg = obj as plane.BatchRemoveObjectsMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mPlayerData.mPackData.removeObjectListByThisId(msg.uids);
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// The whole UpdateObjectMsg, not selected fields, is passed to updateOneObjectInfo.
		/// </summary>
		private void OnUpdateOneObject(string methodName, IExtensible obj)
		{
			plane.UpdateObjectMsg msg = obj as plane.UpdateObjectMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mPlayerData.mPackData.updateOneObjectInfo(msg);
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// Only content is forwarded, and the Lua event name notifySomeMessage differs from the
		/// pushed method name PopMessageBox.
		/// </summary>
		private void OnPopMessageBox(string methodName, IExtensible obj)
		{
			plane.MessageBoxMsg _mMsg = obj as plane.MessageBoxMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifySomeMessage", new object[] { _mMsg.content });
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// secs and msg go to Lua as two positional values in that order, so the Lua receiver
		/// depends on this order.
		/// </summary>
		private void OnPopGradientMessage(string methodName, IExtensible obj)
		{
			plane.GradientMsg _mMsg = obj as plane.GradientMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("PopGradientMessage", new object[] { _mMsg.secs, _mMsg.msg });
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// datas is passed through to Lua as one value without being read here.
		/// </summary>
		private void OnNotifyGiftbagSuccess(string methodName, IExtensible obj)
		{
			plane.UseGiftbagSuccessMsg _mMsg = obj as plane.UseGiftbagSuccessMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyGiftbagSuccess", new object[] { _mMsg.datas });
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// The shop list is stored in mShopData only; Lua is not called from this handler.
		/// </summary>
		public void OnNotifyAllShopItem(string methodName, IExtensible obj)
		{
			plane.AllShopItemMsg _mMsg = obj as plane.AllShopItemMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mPlayerData.mShopData.addShopItemList(_mMsg);
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// All three balances are written to mHeroData before Lua's OnNotifyAllMoneyInfo is called,
		/// and that call takes no arguments.
		/// </summary>
		public void OnNotifyAllMoneyInfo(string methodName, IExtensible obj)
		{
			plane.AllMoneyMsg _mMsg = obj as plane.AllMoneyMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mPlayerData.mHeroData.mMoney = _mMsg.money;
				Ctx.mInstance.mPlayerData.mHeroData.mTicket = _mMsg.ticket;
                Ctx.mInstance.mPlayerData.mHeroData.mPlastic = _mMsg.plastic;
				Ctx.mInstance.mLuaSystem.OnNotifyAllMoneyInfo();
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

		/// <summary>
		/// Sets exactly one balance, chosen by _mMsg.type with both sides compared as uint. A type
		/// matching no branch changes nothing, but the reply is still sent.
		/// </summary>
		public void OnUpdateOneMoenyInfo(string methodName, IExtensible obj)
		{
			plane.SetOneMoneyMsg _mMsg = obj as plane.SetOneMoneyMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				// For example, a type equal to CMT_Ticket fails this first test, matches the
				// second, and writes newnum into mTicket only.
				if ((uint)NetMsgType.NMT_Money == (uint)_mMsg.type)
				{
					Ctx.mInstance.mPlayerData.mHeroData.mMoney = _mMsg.newnum;
				}
				else if ((uint)CMoneyType.CMT_Ticket == (uint)_mMsg.type)
				{
					Ctx.mInstance.mPlayerData.mHeroData.mTicket = _mMsg.newnum;
				}
                else if ((uint)CMoneyType.CMT_Plastic == (uint)_mMsg.type)
                {
                    Ctx.mInstance.mPlayerData.mHeroData.mPlastic = _mMsg.newnum;
                }
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
		}

        // 上线的时候发送所有皮肤的信息
        public void OnOnlineSendAllSkins(string methodName, IExtensible obj)
        {
            plane.OnlineSendSkinMsg _mMsg = obj as plane.OnlineSendSkinMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                int i=0;
                // Lua receives one flat array: index 0 is the current skin index, index 1 is the
                // current bullet id, then every skin item, then every bullet item. The two extra
                // slots match those two header values, so 3 skins and 2 bullets give length 7:
                // slots 0 and 1 for the header, 2 to 4 for skins, 5 and 6 for bullets.
                object[] _mParams = new object[_mMsg.allskins.Count +1 + _mMsg.bullets.Count+1];
                // 当前皮肤ID
                _mParams[i] = _mMsg.cur_skinindex;
                ++i;
                // 当前子弹ID
                _mParams[i] = _mMsg.cur_bulletid;
                ++i;
                //当前使用气泡
                Ctx.mInstance.mShareData.setUsingEffectId(_mMsg.cur_effectid);
                // 皮肤详细信息
                int j = 0, len = _mMsg.allskins.Count;
                SkinItem skinItem = null;
                // i keeps counting from 2 across both loops, so the first bullet item lands right
                // after the last skin item.
                for (; j < len; j++)
                {
                    // Skins are wrapped as SkinPiFuItem and bullets as SkinBulletItem, both filled
                    // from the server record by setSvrItem.
                    skinItem = new SkinPiFuItem();
                    skinItem.setSvrItem(_mMsg.allskins[j]);
                    _mParams[i] = skinItem;
                    ++i;
                }
                // 子弹皮肤详细信息
                j = 0;
                len = _mMsg.bullets.Count;
                for (; j < len; j++)
                {
                    skinItem = new SkinBulletItem();
                    skinItem.setSvrItem(_mMsg.bullets[j]);
                    _mParams[i] = skinItem;
                    ++i;
                }
                // 通知给lua
                Ctx.mInstance.mLuaSystem.onOnlineSendAllSkins(_mParams);

				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
            }
        }
        // 新增皮肤通知
        public void onAddOneSkin(string methodName, IExtensible obj)
        {
            // Wraps the record the same way as the online list, but Lua gets a one-element array.
            plane.OneSkinMsg _mMsg = obj as plane.OneSkinMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                SkinItem skinItem = new SkinPiFuItem();
                skinItem.setSvrItem(_mMsg);
				Ctx.mInstance.mLuaSystem.onAddOneSkin(new object[] { skinItem });
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
            }
        }
        // 通知使用气泡是否成功
        public void onNotifyUseEffectOK(string methodName, IExtensible obj)
        {
            plane.UseEffectOKMsg _mMsg = obj as plane.UseEffectOKMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // 使用ID成功
                if(_mMsg.op == 1)
                {
                    // The old id has to be read before setUsingEffectId overwrites it, or Lua
                    // would receive the new value as the old one.
                    uint oldusingEffectId = Ctx.mInstance.mShareData.getUsingEffectId();
                    Ctx.mInstance.mShareData.setUsingEffectId(_mMsg.id);
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("onNotifyUseEffectOK", new object[] {_mMsg.id,true,oldusingEffectId});
                }
                // 未使用成功
                else
                {
                    uint oldusingEffectId = Ctx.mInstance.mShareData.getUsingEffectId();
                    Ctx.mInstance.mShareData.setUsingEffectId(0);
                    Ctx.mInstance.mLuaSystem.receiveToLua_KBE("onNotifyUseEffectOK", new object[] {_mMsg.id,false,oldusingEffectId});
                }
                // 回应服务器
                Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
            }
        }


        /**
             * 批量新增皮肤
             * @params skins  皮肤信息
             * @return void 
             */
        public void onBatchAddSkins(string methodName, IExtensible obj)
        {
            plane.BatchSkinMsg _mMsg = obj as plane.BatchSkinMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // One SkinPiFuItem per entry, at the same position as in skins; an empty list
                // gives Lua an empty array.
                object[] _mParams = new object[_mMsg.skins.Count];
                int i = 0, len = _mMsg.skins.Count;
                SkinItem skinItem = null;
                for(; i < len; i++)
                {
                    skinItem = new SkinPiFuItem();
                    skinItem.setSvrItem(_mMsg.skins[i]);
                    _mParams[i] = skinItem;
                }
                Ctx.mInstance.mLuaSystem.onBatchAddSkins(_mParams);
                // 回应服务器
                Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
            }
        }
        /**
             * 删除一个皮肤
             * @params skin  皮肤编号
             * @return void 
             */
        public void onRemoveOneSkin(string methodName, IExtensible obj)
        {
            plane.OneSkinIndexMsg _mMsg = obj as plane.OneSkinIndexMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Only the index goes to Lua; no client-side skin data is changed here.
                Ctx.mInstance.mLuaSystem.onRemoveOneSkin(new object[] { _mMsg.index });
                // 回应服务器
                Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
            }
        }
        /**
             * 批量删除皮肤
             * @params skin  皮肤编号列表
             * @return void 
             */
        public void onBatchRemoveSkins(string methodName, IExtensible obj)
        {
            plane.BatchSkinIndexMsg _mMsg = obj as plane.BatchSkinIndexMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // The indices are copied into an object array in list order for
                // onBatchRemoveSkins.
                object[] _mParams = new object[_mMsg.allindexs.Count];
                for (int i = 0, len = _mMsg.allindexs.Count; i < len; i++)
                {
                    _mParams[i] = _mMsg.allindexs[i];
                }
                Ctx.mInstance.mLuaSystem.onBatchRemoveSkins(_mParams);

				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
        }

        /**
             * 操作皮肤结果通知
             * @params skins  皮肤信息
             * @return void 
             */
        public void onNotifyUseSkinResult(string methodName, IExtensible obj)
        {
            plane.UseSkinResultMsg _mMsg = obj as plane.UseSkinResultMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // The result code comes first and the new skin index second.
                Ctx.mInstance.mLuaSystem.onNotifyUserSkinResult(new object[] { _mMsg.use_result, _mMsg.new_skinindex });
                // 回应服务器
                Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
            }
        }

        /**
             * 新增子弹皮肤
             * @params skins  皮肤信息
             * @return void 
             */
        public void onAddOneBullet(string methodName, IExtensible obj)
        {
            plane.OneBulletMsg _mMsg = obj as plane.OneBulletMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Bullet counterpart of onAddOneSkin, wrapped as SkinBulletItem instead of
                // SkinPiFuItem.
                SkinItem skinItem = new SkinBulletItem();
                skinItem.setSvrItem(_mMsg);
                Ctx.mInstance.mLuaSystem.onAddOneBullet(new object[] { skinItem });
                // 回应服务器
                Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
            }
        }
        /**
             * 移除子弹皮肤
             * @params skins  皮肤编号
             * @return void 
             */
        public void onRemoveOneBullet(string methodName, IExtensible obj)
        {
            // Uses OneSkinIndexMsg, the same message type as skin removal, but routes the index to
            // onRemoveOneBullet.
            plane.OneSkinIndexMsg _mMsg = obj as plane.OneSkinIndexMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                Ctx.mInstance.mLuaSystem.onRemoveOneBullet(new object[] { _mMsg.index });
                // 回应服务器
                Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
            }
        }

        /**
             * 操作子弹皮肤结果
             * @params skins  皮肤信息
             * @return void 
             */
        public void onNotifyUseBulletResult(string methodName, IExtensible obj)
        {
            plane.UseSkinResultMsg _mMsg = obj as plane.UseSkinResultMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // Same message type and argument order as onNotifyUseSkinResult, routed to the
                // bullet result in Lua.
                Ctx.mInstance.mLuaSystem.onNotifyUseBulletResult(new object[] { _mMsg.use_result, _mMsg.new_skinindex });
                // 回应服务器
                Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
            }
        }

        public void onNotifyCanL(string methodName, IExtensible obj)
        {
            rpc.EmptyMsg _mMsg = obj as rpc.EmptyMsg;
            if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
            {
                // The message carries no fields; receiving it is the whole signal, and it turns on
                // setIsSendLogC2S.
                Ctx.mInstance.mCommonData.setIsSendLogC2S(true);
				// 回应服务器
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_ObjectCmd].Call(methodName, emptyMsg);
			}
        }
    }
}
