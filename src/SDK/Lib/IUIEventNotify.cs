/*
 * Callbacks raised when a form's code part or its widget has finished loading.
 */
namespace SDK.Lib
{
    public interface IUIEventNotify
    {
        void onCodeFormLoaded(Form form);
        void onWidgetLoaded(Form form);
    }
}
