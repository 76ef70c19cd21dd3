/*
 * A single equipment slot, eEquipSlotHand, so its value is zero.
 */
using UnityEngine;

namespace SDK.Lib
{
	public enum eEquipSlotType
	{
		eEquipSlotHand,
	}
}
