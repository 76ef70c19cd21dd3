/*
 * An empty system whose construction, init and dispose do nothing.
 */
namespace SDK.Lib
{
    /**渲染托管系统(目前不使用此系统)*/
    public class RenderSys
    {
        public RenderSys()
        {
        }
        
        public void init()
        {
        }

        public void dispose()
        {
        }
    }
}
