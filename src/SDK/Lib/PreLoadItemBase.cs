/*
 * Base for preload entries, holding a resource path and how many instances to make from it; init
 * and dispose are empty virtuals for subclasses.
 */
namespace SDK.Lib
{
    /**预加载资源单元基类*/
    public class PreLoadItemBase
    {
        protected int mInsNum;

        protected string mResPath;

        public PreLoadItemBase()
        {
        }

        public virtual void init()
        {
        }

        public virtual void dispose()
        {
        }

        public int getInsNum()
        {
            return mInsNum;
        }

        public void setInsNum(int value)
        {
            mInsNum = value;
        }

        public string getResPath()
        {
            return mResPath;
        }

        public void setResPath(string value)
        {
            mResPath = value;
        }
    }
}
