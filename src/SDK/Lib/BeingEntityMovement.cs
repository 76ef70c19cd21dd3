/*
 * Moves an entity along a queue of cached steps, applying at most one step per tick.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 每次 tick 走队首的一步；Stop 后丢掉队列，不再移动
    /// </summary>
    public class BeingEntityMovement
    {
        protected SceneEntityBase mEntity;
        public MQueue<MoveCacheItem> moves;
        public bool Stop;

        public BeingEntityMovement(SceneEntityBase entity)
        {
            mEntity = entity;
            moves = new MQueue<MoveCacheItem>();
        }

        public virtual void onTick(float delta, TickMode tickMode)
        {
            if (Stop)
            {
                // While Stop is set every tick empties the queue, so steps queued in the meantime
                // are dropped rather than kept.
                moves.Clear();
            }
            else if (moves.Count() > 0)
            {
                MoveCacheItem item = moves.Dequeue();
                // The step's angle rotates the entity about the Z axis in degrees, and its teamPos
                // is set as the position directly.
                mEntity.setRotate(Quaternion.Euler(0, 0, item.angle));
                mEntity.setPos(item.teamPos);
            }
        }
    }
}
