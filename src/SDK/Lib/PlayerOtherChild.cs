/*
 * Sets up a child entity belonging to another player. The constructor fixes its type id and entity
 * type, attaches movement and attack components and takes a unique string id from the player
 * manager. initRender then makes sure a prefab path and a render object exist before initialising
 * the render.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 玩家对象
    /// </summary>
    public class PlayerOtherChild : PlayerChild
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public PlayerOtherChild()
        {
            mTypeId = "PlayerOtherChild"; // DTD文件中 实体的ID, 实体所在的文件、

            mEntityType = EntityType.ePlayerOtherChild;

            mMovement = new PlayerOtherChildMovement(this);
            mAttack = new PlayerOtherChildAttack(this);
            // The id comes from the player manager's child id generator, not from this entity's
            // own manager.
            mEntityUniqueId = Ctx.mInstance.mPlayerMgr.genChildNewStrId();
        }

        #region 外观表现  ==========

        /// <summary>
        /// 创建出子模块内的渲染动画等表现功能
        /// </summary>
        public override void initRender()
        {
            // A prefab path set before this call is kept; only an invalid one is replaced by the
            // default model.
            if (false == isPrefabPathValid())
            {
                setPrefabPath("World/Model/PlayerOther.prefab");
            }

            // The render object is created once and reused, but init runs again on every call.
            if (null == mRender)
            {
                mRender = new PlayerOtherChildRender(this);
            }
            mRender.init();
        }

        #endregion 外观表现 =========
    }
}
