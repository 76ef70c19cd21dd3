/*
 * Registers handlers for two routed messages when it is constructed. When a socket opens, the
 * current login state decides the outcome: the login flow is told that the login server or the
 * gateway connection opened, and any other state does nothing. Thread-log messages are cast and
 * then dropped.
 */
using UnityEngine;
using rpc;
using SDK.Lib;

// 登陆系统响应路由消息

namespace Game.Login
{
    public class LoginRouteHandle : MsgRouteHandleBase
    {
        public LoginRouteHandle()
        {
            // 建立socket连接成功
            addMsgRouteHandle(MsgRouteId.eMRID_SocketOpened, handleSocketOpened);
            addMsgRouteHandle(MsgRouteId.eMRID_ThreadLog, threadLog);
        }

        protected void handleSocketOpened(IDispatchObject dispObj, uint uniqueId)
        {
            MsgRouteBase msgRoteBase = dispObj as MsgRouteBase;
            // 连接上登陆服
            if (Ctx.mInstance.mLoginModule.getLoginState() == LoginState.eLoginingLoginServer)
            {
                ((LoginModule)(Ctx.mInstance.mLoginModule)).mLoginFlowHandle.onLoginServerSocketOpened();
            }
                // 连接上网关
            else if (Ctx.mInstance.mLoginModule.getLoginState() == LoginState.eLoginingGateServer)
            {
                ((LoginModule)(Ctx.mInstance.mLoginModule)).mLoginFlowHandle.onGateServerSocketOpened();
            }
        }

        protected void threadLog(IDispatchObject dispObj, uint uniqueId)
        {
            MsgRouteBase threadLogObj = dispObj as MsgRouteBase;
        }
    }
}
