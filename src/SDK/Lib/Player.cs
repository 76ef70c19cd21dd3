/*
 * Base player entity holding plane and bullet indices and a name. The name starts as an empty
 * string rather than null.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 玩家：名字、飞机和子弹皮肤
    /// </summary>
    public class Player : BeingEntity
    {
        public uint mPlaneIndex;
        public uint mBulletIndex;
        protected string mName;

        public Player()
        {
            mTypeId = "Player";
            mName = string.Empty;
        }

        public string getName()
        {
            return mName;
        }

        public void setName(string value)
        {
            mName = value;
        }
    }
}
