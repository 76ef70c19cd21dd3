/*
 * One test event at zero; eGlobalTotal, one, equals the count.
 */
namespace SDK.Lib
{
    public enum eGlobalEventType
    {
		eGlobalTest,
		eGlobalTotal,
    }
}
