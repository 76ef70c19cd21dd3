/*
 * Holds login progress as one LoginState, which LoginModule.getLoginState reads. Each connection
 * or message handler overwrites it, and no other state is kept, so the value reflects only the
 * last event received, whatever order events arrive in.
 */
using SDK.Lib;

namespace Game.Login
{
    /// <summary>
    /// 登录流程（登录服、网关）：记录登录走到哪一步，LoginModule.getLoginState 返回它
    /// </summary>
    public class LoginFlowHandle
    {
        /// <summary>
        /// Stays eLoginNone until the first handler runs.
        /// </summary>
        public LoginState mLoginState = LoginState.eLoginNone;

        // 连上登录服
        public void onLoginServerSocketOpened()
        {
            mLoginState = LoginState.eLoginSuccessLoginServer;
        }

        // 连上网关
        public void onGateServerSocketOpened()
        {
            mLoginState = LoginState.eLoginSuccessGateServer;
        }

        // 登录服返回网关，开始登录网关
        public void receiveMsg2f(IDispatchObject dispObj, uint uniqueId)
        {
            mLoginState = LoginState.eLoginingGateServer;
        }

        // 登录网关失败
        public void receiveMsg4f(IDispatchObject dispObj, uint uniqueId)
        {
            mLoginState = LoginState.eLoginFailedGateServer;
        }

        // 服务器返回登录失败（账号信息错误）
        public void psstServerReturnLoginFailedCmd(IDispatchObject dispObj, uint uniqueId)
        {
            mLoginState = LoginState.eLoginInfoError;
        }

        // 返回登录数据
        public void receiveMsg6f(IDispatchObject dispObj, uint uniqueId)
        {
            // Login data and, below, a successful role selection both set the same state as the
            // gate socket opening.
            mLoginState = LoginState.eLoginSuccessGateServer;
        }

        // 返回角色信息
        public void psstUserInfoUserCmd(IDispatchObject dispObj, uint uniqueId)
        {
            // Only logs; the login state is left as it was.
            Ctx.mInstance.mLogSys.log("LoginFlowHandle::psstUserInfoUserCmd", LogTypeId.eLogCommon);
        }

        // 选角成功
        public void psstLoginSelectSuccessUserCmd(IDispatchObject dispObj, uint uniqueId)
        {
            mLoginState = LoginState.eLoginSuccessGateServer;
        }
    }
}
