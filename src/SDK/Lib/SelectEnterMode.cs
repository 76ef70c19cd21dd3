/*
 * Two entry choices: log into an account, or create one.
 */
namespace SDK.Lib
{
	public enum SelectEnterMode
	{
		eLoginAccount,
		eCreateAccount,
	}
}
