namespace SDK.Lib
{
    /// <summary>
    /// 资源加载事件：同一处理函数只加一次
    /// </summary>
    public class ResEventDispatch : AddOnceEventDispatch
    {
        public ResEventDispatch()
        {
        }

        public void clearAllEventHandle()
        {
            clearEventHandle();
        }
    }
}
