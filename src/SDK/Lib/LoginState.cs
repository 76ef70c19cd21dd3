/*
 * Login progress through login and gate servers, with failure and error states; eLoginNone is
 * zero.
 */
namespace SDK.Lib
{
    public enum  LoginState
    {
		eLoginNone,
		eLoginingLoginServer,
		eLoginSuccessLoginServer,
		eLoginingGateServer,
		eLoginSuccessGateServer,
		eLoginFailedGateServer,
		eLoginInfoError,
        eLoginNewCharError,
    }
}
