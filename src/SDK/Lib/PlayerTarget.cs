/*
 * Scene entity that takes a numeric id at construction and a string id from mPlayerTargetMgr, then
 * adds itself to that manager in autoHandle.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 标记一个目标位置的实体
    /// </summary>
    public class PlayerTarget : SceneEntityBase
    {
        public PlayerTarget(int thisId)
        {
            mTypeId = "PlayerTarget";
            // The int is cast to uint, so a negative value wraps; for example, -1 becomes
            // 4294967295.
            mThisId = (uint)thisId;
            mEntityUniqueId = Ctx.mInstance.mPlayerTargetMgr.genNewStrId();
        }

        public override void autoHandle()
        {
            base.autoHandle();
            Ctx.mInstance.mPlayerTargetMgr.addEntity(this);
        }
    }
}
