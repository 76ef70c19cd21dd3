/*
 * Declares an empty public class with no members.
 */
using System.Runtime.CompilerServices;

namespace SDK.Lib
{
	public class GContainerObject
	{
	}
}
