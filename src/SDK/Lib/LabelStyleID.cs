/*
 * eLSID_None is zero, and eTotal ends the list at one.
 */
namespace SDK.Lib
{
   public enum  LabelStyleID
    {
		eLSID_None,
		eTotal,
    }

}
