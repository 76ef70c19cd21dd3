/*
 * Declares login calls. Login and Login_Giant differ only in request type and share LoginResponse.
 */
namespace rpc
{
	public interface ILogin
	{
		rpc.LoginResponse Login(rpc.LoginRequest request);
		rpc.LoginResponse Login_Giant(rpc.LoginRequest_Giant request);
		rpc.SwitchAccResponse SwitchAcc(rpc.SwitchAccMsg request);
	}
}
