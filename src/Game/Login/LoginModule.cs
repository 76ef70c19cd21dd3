/*
 * Creates the login flow handler and the net notify together. init must then be called to start
 * the net notify, and getLoginState reports the flow handler's current state.
 */
using SDK.Lib;

namespace Game.Login
{
    /// <summary>
    /// 登录模块（Ctx.mLoginModule）：登录的网络处理和登录流程
    /// </summary>
    public class LoginModule : ILoginModule
    {
        public LoginNetNotify mLoginNetNotify;
        public LoginFlowHandle mLoginFlowHandle;

        public LoginModule()
        {
            mLoginFlowHandle = new LoginFlowHandle();
            mLoginNetNotify = new LoginNetNotify();
        }

        public void init()
        {
            mLoginNetNotify.init();
        }

        public LoginState getLoginState()
        {
            return mLoginFlowHandle.mLoginState;
        }
    }
}
