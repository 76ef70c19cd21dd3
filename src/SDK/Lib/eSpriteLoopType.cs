/*
 * eSequence is zero and ePingPang one; the default is eSequence.
 */
using UnityEngine;

namespace SDK.Lib
{  
	public enum eSpriteLoopType
	{
		eSequence,
		ePingPang,
	}
}
