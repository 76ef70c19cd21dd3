/*
 * Previous and current slots are zero and one; eVTI_Total is two.
 */
namespace SDK.Lib
{
	public enum VisibleTileIndex
	{
		eVTI_Pre,
		eVTI_Cur,
		eVTI_Total,
	}
}
