namespace login
{
    /// <summary>
    /// Command ids of the login server's messages, one enum per command group.
    /// </summary>
    public enum LoginData_Cmd
    {
        LoginData_Server_ReturnLoginData_SCmd = 1,
    }

    public enum prison_logon_Cmd
    {
        PSSTUSERCMD = 1,
        PSST_LOGON_LOGIN_FAILED_USERCMD = 2,
        PSSTSERVERRETURNLOGINFAILEDCMD = 3,
    }

    public enum LoginSelect_Cmd
    {
        LoginSelect_Server_SendPlayerInfo_SCmd = 1,
        LoginSelect_Server_SelectSuccess_SCmd = 2,
    }

    public enum LoginTimer_Cmd
    {
        LoginTimer_Server_ReturnTimer_SCmd = 1,
        LoginTimer_Server_Restart_Server_SCmd = 2,
    }
}
