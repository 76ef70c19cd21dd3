/*
 * One node of a timing tree, holding its name, a parent link, children keyed by name, and
 * accumulated timing figures. The constructor calls wipe, so every new node starts from reset
 * figures.
 */
namespace SDK.Lib
{
    /// <summary>
    /// MProfiler 的一个节点
    /// </summary>
    public class MProfileInfo
    {
        public string mName;
        public MProfileInfo mParent;
        public MDictionary<string, MProfileInfo> mChildren;    // 取不存在的名字得到 null
        public double mStartTime;
        public double mTotalTime;
        public double mSelfTime;
        public double mMinTime;
        public double mMaxTime;
        public int mActivations;

        public MProfileInfo(string name, MProfileInfo parent)
        {
            mName = name;
            mParent = parent;
            mChildren = new MDictionary<string, MProfileInfo>();
            wipe();
        }

        public void wipe()
        {
            mStartTime = 0;
            mTotalTime = 0;
            mSelfTime = 0;
            // Starting the minimum at double.MaxValue means any real sample compares smaller than
            // it.
            mMinTime = double.MaxValue;
            mMaxTime = 0;
            mActivations = 0;
        }
    }
}
