namespace SDK.Lib
{
    /// <summary>
    /// 登录模块（Ctx.mLoginModule），实现是 Game.Login.LoginModule
    /// </summary>
    public interface ILoginModule
    {
        LoginState getLoginState();
    }
}
