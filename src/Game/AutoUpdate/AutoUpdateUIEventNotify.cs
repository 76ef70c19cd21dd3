/*
 * Implements the UI load callbacks with empty bodies, so form and widget loads trigger nothing
 * here.
 */
using SDK.Lib;

namespace Game.AutoUpdate
{
    public class AutoUpdateUIEventNotify : IUIEventNotify
    {
        public AutoUpdateUIEventNotify()
        {

        }
        public void onCodeFormLoaded(Form form)
        {

        }
        public void onWidgetLoaded(Form form)
        {

        }
    }
}
