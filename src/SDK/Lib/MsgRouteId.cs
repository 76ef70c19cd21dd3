/*
 * Ids that pick a handler inside a route handler; they take the implicit values 0 and 1.
 */
namespace SDK.Lib
{
    public enum MsgRouteId
    {
        eMRID_SocketOpened,
        eMRID_ThreadLog,
    }
}
