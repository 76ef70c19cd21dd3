/*
 * Input scheme choices, Mouse, Touch or Controller, numbered zero through two.
 */
namespace SDK.Lib
{
	public enum MControlScheme
	{
		Mouse,
		Touch,
		Controller
	}
}
