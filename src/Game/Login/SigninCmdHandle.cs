/*
 * Connects the sign-in, seven-day login reward and share features to the server and passes their
 * results to the Lua layer. init_GB creates a pull proxy for client requests and a push proxy for
 * server notifications, both in the slot indexed by BackLoadState.GO_INIT_SigninCmd. The pull-side
 * handlers only forward the response to Lua, with no stop check and no reply. The push-side
 * handlers check isStopNetHandle and, when handling is allowed, forward to Lua and then
 * acknowledge through the push proxy.
 */
using ProtoBuf;


using SDK.Lib;

namespace Game.Login
{
	public class SigninCmdHandle
	{
		/// <summary>
		/// Empty acknowledgement payload, created once and reused by every push handler.
		/// </summary>
		private rpc.EmptyMsg emptyMsg;

		public SigninCmdHandle()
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
			Ctx.mInstance.mProxyPull_GB[(int)BackLoadState.GO_INIT_SigninCmd] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.ISignInC2S> ("plane.SignInC2S", GameBox.Service.GiantLightServer.ServiceType.PULL);
			// Three of the six pull methods, including this one, are registered with null instead
			// of a handler, so no method here is bound to their responses.
			Ctx.mInstance.mProxyPull_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("ReqDaySignin", null); 
			Ctx.mInstance.mProxyPull_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("ReqReceiveCumulaReward", null);
			Ctx.mInstance.mProxyPull_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("ReqAcquireLoginSevenDayReward", OnReqAcquireLoginSevenDayReward);
			Ctx.mInstance.mProxyPull_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("ReqViewLoginSevenDayReward", OnReqViewLoginSevenDayReward);
			Ctx.mInstance.mProxyPull_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("ReqShareData", OnReqShareData);
			Ctx.mInstance.mProxyPull_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("ReqGetShareReward", null);

			// The push proxy goes in the same slot index of mProxyPush_GB, and its handlers
			// acknowledge through it.
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd] = Ctx.mInstance.mLightServer_GB.CreateProxy<plane.ISignInS2C> ("plane.SignInS2C", GameBox.Service.GiantLightServer.ServiceType.PUSH);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("NotifyMonthSigninInfo", OnNotifyMonthSigninInfo);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("NotifyDaySigninResult", OnNotifyDaySigninResult); 
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("NotifyReceiveCumulaRewardResult", OnNotifyReceiveCumulaRewardResult);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("NotifyLoginSevenDayReward", OnNotifyLoginSevenDayReward);
			Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Register("NotifyGetRewardSuccess", OnNotifyGetRewardSuccess);
		}

		/**
             * 领取七日登陆奖励
             */
		public void OnReqAcquireLoginSevenDayReward(string methodName, IExtensible obj)
		{
			// Lua gets only the event name; the response object is not read.
			Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnReqAcquireLoginSevenDayReward", null);
		}

        /**
             * 查看七日登陆奖励
             */
        public void OnReqViewLoginSevenDayReward(string methodName, IExtensible obj)
        { 
			plane.LoginSevenInfoMsg msg = obj as plane.LoginSevenInfoMsg;
			// days is forwarded to Lua unchanged as a single value.
			Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnReqViewLoginSevenDayReward", new object[] { msg.days });
		}

		/**
            * 请求分享信息
            */
		public void OnReqShareData(string methodName, IExtensible obj)
		{
			plane.ShareGiftDataMsg info = obj as plane.ShareGiftDataMsg;
			// share_times and then datas go to Lua under the event name SetShareItems, which
			// differs from the request name.
			Ctx.mInstance.mLuaSystem.receiveToLua_KBE("SetShareItems", new object[] { info.share_times, info.datas });
		}


		/**
             * 月签到信息通知
             */
		public void OnNotifyMonthSigninInfo(string methodName, IExtensible obj)
		{
			plane.MonthSigninInfoMsg msg = obj as plane.MonthSigninInfoMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				// Four positional values in this order: signincount, signinlist, receivecount,
				// cumularewardlist. The acknowledgement follows the Lua call.
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyMonthSigninInfo", new object[] { msg.signincount, msg.signinlist, msg.receivecount, msg.cumularewardlist });
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Call(methodName, emptyMsg);
			}
		}
  
         /**
             * 每天签到通知
             */
          public void OnNotifyDaySigninResult(string methodName, IExtensible obj)
          {
              plane.DaySigninResultMsg msg = obj as plane.DaySigninResultMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				// ret is forwarded without being interpreted here.
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyDaySigninResult", new object[] { msg.ret });
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Call(methodName, emptyMsg);
			}
          }

         /**
             * 签到累积奖励
             */
          public void OnNotifyReceiveCumulaRewardResult(string methodName, IExtensible obj)
          {
              plane.ReceiveCumulaRewardResultMsg msg = obj as plane.ReceiveCumulaRewardResultMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				// The reward id comes first and the result second.
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyReceiveCumulaRewardResult", new object[] { msg.id, msg.ret });
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Call(methodName, emptyMsg);
			}
          }

		         /**
             * 领取七日奖励
             */
		public void OnNotifyLoginSevenDayReward(string methodName, IExtensible obj)
		{ 
			// Same message type and field as the pull-side view response, but this push path is
			// checked against isStopNetHandle and acknowledged.
			plane.LoginSevenInfoMsg msg = obj as plane.LoginSevenInfoMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("OnNotifyLoginSevenDayReward", new object[] { msg.days });
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Call(methodName, emptyMsg);
			}
		}

		/**
			* 请求分享奖励
			*/
		public void OnNotifyGetRewardSuccess(string methodName, IExtensible obj)
		{
			plane.ReceiveCumulaRewardIdMsg msg = obj as plane.ReceiveCumulaRewardIdMsg;
			if (!Ctx.mInstance.mNetCmdNotify.isStopNetHandle)
			{
				// The rewarded id goes to Lua's SetShareGotState, whose name differs from the push
				// method name.
				Ctx.mInstance.mLuaSystem.receiveToLua_KBE("SetShareGotState", new object[] { msg.id });
				Ctx.mInstance.mProxyPush_GB[(int)BackLoadState.GO_INIT_SigninCmd].Call(methodName, emptyMsg);
			}
		}
	}
}
