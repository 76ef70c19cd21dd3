/*
 * Declares a native function imported from the app's own binary through "__Internal", next to a
 * static C# method whose body is empty.
 */
using System.Runtime.InteropServices;//Dll Import要使用的工具命名空间

namespace SDK.Lib
{
    public class ObjectCBridge
    {
        [DllImport("__Internal")]
        private static extern void openAppleStoreURL();

        public ObjectCBridge()
    {
    }


        //OC方法的无参，无返回值。
        public static void openAppleStoreURLCS() 
        { 
        }
    }
}
