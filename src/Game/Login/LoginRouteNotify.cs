/*
 * Routes basic-type login messages to one route handle, which the constructor registers once with
 * a final argument of 0.
 */
using SDK.Lib;
namespace Game.Login
{
    public class LoginRouteNotify : MsgRouteDispatchHandle
    {
        public LoginRouteNotify()
            : base()
        {
            LoginRouteHandle _routeHandle = new LoginRouteHandle();
            addRouteHandle((int)MsgRouteType.eMRT_BASIC, _routeHandle, new MEventDispatchAction<IDispatchObject>(_routeHandle.handleMsg), 0);
        }
    }
}
