/*
 * Scene entity that can move. Each tick it first advances its movement component, if one is set,
 * and then runs the base tick. It also stores a prefab path, which the render reads on init, a
 * move speed starting at 1, and a dead flag.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 会移动的实体：移动、攻击、预制路径、速度
    /// </summary>
    public class BeingEntity : SceneEntityBase
    {
        public BeingEntityMovement mMovement;
        public BeingEntityAttack mAttack;
        protected string mPrefabPath;
        protected float mMoveSpeed;
        protected bool mIsDead;

        public BeingEntity()
        {
            mTypeId = "BeingEntity";
            mPrefabPath = string.Empty;
            mMoveSpeed = 1.0f;
        }

        public override void onTick(float delta, TickMode tickMode)
        {
            // mMovement is public and may stay null; ticks then skip movement.
            if (null != mMovement)
            {
                mMovement.onTick(delta, tickMode);
            }
            base.onTick(delta, tickMode);
        }

        public string getPrefabPath()
        {
            return mPrefabPath;
        }

        public void setPrefabPath(string value)
        {
            mPrefabPath = value;
        }

        public bool isPrefabPathValid()
        {
            // Null and empty both count as no prefab.
            return !string.IsNullOrEmpty(mPrefabPath);
        }

        public virtual bool canEatOther(BeingEntity other)
        {
            // The base lets this entity eat any other; subclasses may override to restrict it.
            return true;
        }

        public virtual void setMoveSpeed(float value)
        {
            mMoveSpeed = value;
        }

        public virtual float getMoveSpeed()
        {
            return mMoveSpeed;
        }

        public bool getIsDead()
        {
            return mIsDead;
        }
    }
}
