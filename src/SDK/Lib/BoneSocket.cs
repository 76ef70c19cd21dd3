/*
 * Holds a bone path string on an AuxComponent that passes null to its base and requests a
 * placeholder GameObject when constructed.
 */
namespace SDK.Lib
{
    public class BoneSocket : AuxComponent
    {
        protected string mBonePath;

        public BoneSocket()
            : base(null)
        {
            setIsNeedPlaceHolderGo(true);
        }

        public string getBonePath()
        {
            return mBonePath;
        }

        public void setBonePath(string value)
        {
            mBonePath = value;
        }
    }
}
