/*
 * Maps the server's return-login-data command to the login flow's receiveMsg6f handler through the
 * base dispatcher.
 */
using SDK.Lib;
namespace Game.Login
{
    public class LoginDataUserCmdHandle : NetCmdDispHandle
    {
        public LoginDataUserCmdHandle()
        {
            addParamHandle((int)login.LoginData_Cmd.LoginData_Server_ReturnLoginData_SCmd,
                (Ctx.mInstance.mLoginModule as LoginModule).mLoginFlowHandle.receiveMsg6f);
        }
    }
}
