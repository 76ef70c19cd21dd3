/*
 * Two enums: JSON text layout, and node kinds numbered from one, with None at seven.
 */
using UnityEngine;
using System;


namespace SimpleJSON
{
	public enum JSONTextMode
	{
		Compact,
			Indent
	}

	public enum JSONNodeType
	{
		Array = 1,
		Object = 2,
		String = 3,
		Number = 4,
		NullValue = 5,
		Boolean = 6,
		None = 7
	}

}
