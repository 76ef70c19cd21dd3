/*
 * Holds the main player's split-off planes in an EntityMgrBase of its own, separate from
 * PlayerMgr, and measures how far they spread from the player.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 主角分裂出的飞机
    /// </summary>
    public class PlayerSplitMerge
    {
        protected PlayerMain mPlayer;
        public EntityMgrBase mPlayerChildMgr;

        public PlayerSplitMerge(PlayerMain player)
        {
            mPlayer = player;
            mPlayerChildMgr = new EntityMgrBase();
        }

        // 离主角最远的飞机的距离，镜头按它拉远
        public float getMaxCameraLength()
        {
            // Starting at 0 makes the result 0 when there are no child planes. With children at
            // distances 3 and 5, the result is 5.
            float maxLength = 0;
            for (int i = 0; i < mPlayerChildMgr.getEntityCount(); ++i)
            {
                float length = UnityEngine.Vector3.Distance(mPlayerChildMgr.getEntityByIndex(i).getPos(), mPlayer.getPos());
                if (length > maxLength)
                {
                    maxLength = length;
                }
            }
            return maxLength;
        }
    }
}
