/*
 * Routes the server's timer-return and server-restart login commands to the shared timer message
 * handler instead of the login flow.
 */
using SDK.Lib;
namespace Game.Login
{
    public class LoginTimerUserCmdHandle : NetCmdDispHandle
    {
        public LoginTimerUserCmdHandle()
        {
            addParamHandle((int)login.LoginTimer_Cmd.LoginTimer_Server_ReturnTimer_SCmd,
                Ctx.mInstance.mTimerMsgHandle.receiveMsg7f);
            addParamHandle((int)login.LoginTimer_Cmd.LoginTimer_Server_Restart_Server_SCmd,
                Ctx.mInstance.mTimerMsgHandle.receiveMsg8f);
        }
    }
}
