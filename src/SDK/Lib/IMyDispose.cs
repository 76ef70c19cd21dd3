/*
 * Contract for objects that release their resources through a single dispose() call.
 */
namespace SDK.Lib
{
    public interface IMyDispose
    {
        void dispose();
    }
}
