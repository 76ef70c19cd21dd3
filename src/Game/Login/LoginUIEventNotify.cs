/*
 * UI event notifier for login whose two form-load callbacks take a form and do nothing.
 */
using SDK.Lib;

namespace Game.Login
{
    public class LoginUIEventNotify : IUIEventNotify
    {
        public LoginUIEventNotify()
            : base()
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
