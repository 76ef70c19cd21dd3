/*
 * Values match System.IO.SearchOption: zero for the top directory, one for all.
 */
namespace SDK.Lib
{
	public enum MSearchOption
	{
		eTopDirectoryOnly,
		eAllDirectories
	}
}
