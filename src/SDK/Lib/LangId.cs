/*
 * A single language member, zh_CN, so its underlying value is zero.
 */
namespace SDK.Lib
{
	public enum LangId
	{
		zh_CN,
	}
}
