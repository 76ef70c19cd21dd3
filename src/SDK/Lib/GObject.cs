/*
 * Base object that carries a type name string, "GObject" unless a subclass assigns mTypeId.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 基本对象
    /// </summary>
    public class GObject
    {
        protected string mTypeId;     // 类型名字

        public GObject()
        {
            mTypeId = "GObject";
        }

        public string getTypeId()
        {
            return mTypeId;
        }
    }
}
