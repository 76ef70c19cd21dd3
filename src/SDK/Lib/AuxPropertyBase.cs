namespace SDK.Lib
{
    /// <summary>
    /// Base for the auxiliary property types; init and dispose are virtual no-ops, so subclasses
    /// need not call them.
    /// </summary>
    public class AuxPropertyBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AuxPropertyBase()
        {
            
           
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void init()
        {
           
        }

        /// <summary>
        /// 释放
        /// </summary>
        public virtual void dispose()
        {
            
        }

    }
}
