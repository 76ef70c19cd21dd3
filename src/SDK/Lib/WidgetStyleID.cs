/*
 * Button is zero and text is one; eTotal, two, counts the styles.
 */
namespace SDK.Lib
{
    public enum WidgetStyleID
    {
         eWSID_Button,
        eWSID_Text,
		eTotal ,
    }
}
