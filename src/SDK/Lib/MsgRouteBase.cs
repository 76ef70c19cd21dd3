/*
 * Plain message object for route dispatch; constructing it with only an id puts it on route type
 * eMRT_BASIC.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 路由消息：mMsgType 选路由处理，mMsgID 选其中的处理函数
    /// </summary>
    public class MsgRouteBase : IDispatchObject
    {
        public MsgRouteType mMsgType;
        public MsgRouteId mMsgID;

        public MsgRouteBase(MsgRouteId id, MsgRouteType type = MsgRouteType.eMRT_BASIC)
        {
            mMsgID = id;
            mMsgType = type;
        }
    }
}
