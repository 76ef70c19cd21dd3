/*
 * Routes three logon commands to login flow handlers: the user command, login failed, and
 * server-returned login failure.
 */
using SDK.Lib;
namespace Game.Login
{
    public class LoginLogonUserCmdHandle : NetCmdDispHandle
    {
        /// <summary>
        /// mLoginModule must already hold a LoginModule here. Otherwise the as-cast yields null and
        /// the constructor throws.
        /// </summary>
        public LoginLogonUserCmdHandle()
        {
            addParamHandle((int)login.prison_logon_Cmd.PSSTUSERCMD,
                (Ctx.mInstance.mLoginModule as LoginModule).mLoginFlowHandle.receiveMsg2f);
            addParamHandle((int)login.prison_logon_Cmd.PSST_LOGON_LOGIN_FAILED_USERCMD,
                (Ctx.mInstance.mLoginModule as LoginModule).mLoginFlowHandle.receiveMsg4f);
            addParamHandle((int)login.prison_logon_Cmd.PSSTSERVERRETURNLOGINFAILEDCMD,
                (Ctx.mInstance.mLoginModule as LoginModule).mLoginFlowHandle.psstServerReturnLoginFailedCmd);
        }
    }
}
