/*
 * Window-side helper that starts with no parent object.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 界面上的辅助组件
    /// </summary>
    public class AuxWindow : AuxComponent
    {
        public AuxWindow()
            : base(null)
        {
        }
    }
}
