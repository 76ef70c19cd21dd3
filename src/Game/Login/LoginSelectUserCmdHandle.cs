/*
 * Routes the server's player-info and select-success login commands to the matching login flow
 * handlers by registering them with the base dispatcher.
 */
using SDK.Lib;
namespace Game.Login
{
    public class LoginSelectUserCmdHandle : NetCmdDispHandle
    {
        public LoginSelectUserCmdHandle()
        {
            addParamHandle((int)login.LoginSelect_Cmd.LoginSelect_Server_SendPlayerInfo_SCmd,
                (Ctx.mInstance.mLoginModule as LoginModule).mLoginFlowHandle.psstUserInfoUserCmd);
            addParamHandle((int)login.LoginSelect_Cmd.LoginSelect_Server_SelectSuccess_SCmd,
                (Ctx.mInstance.mLoginModule as LoginModule).mLoginFlowHandle.psstLoginSelectSuccessUserCmd);
        }
    }
}
