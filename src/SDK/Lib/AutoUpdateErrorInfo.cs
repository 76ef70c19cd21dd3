/*
 * Stores an auto-update error code, starting at eErrorNo, behind a getter and setter; the
 * description field starts as an empty string and has no accessor.
 */
namespace SDK.Lib
{
    public class AutoUpdateErrorInfo
    {
        protected AutoUpdateErrorCode mAutoUpdateErrorCode;
        protected string mAutoUpdateErrorDesc;
        
        public AutoUpdateErrorInfo()
        {
            mAutoUpdateErrorCode = AutoUpdateErrorCode.eErrorNo;
            mAutoUpdateErrorDesc = string.Empty;
        }
        
        public AutoUpdateErrorCode getErrorCode()
        {
            return mAutoUpdateErrorCode;
        }
        
        public void setErrorCode(AutoUpdateErrorCode value)
        {
            mAutoUpdateErrorCode = value;
        }
    }
}
