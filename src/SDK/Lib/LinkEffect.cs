/*
 * Effect entity that keeps a reference to the scene entity it is linked to, read and written
 * through plain accessors.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class LinkEffect : EffectBase
    {
        protected SceneEntityBase mLinkedEntity;	//（被链接、被关联）引起该特效entity创建的  原因角色（导致这条特效出现的角色）

        public LinkEffect()
        {
            mEntityType = EntityType.eLinkEffect;
        }

        public SceneEntityBase getLinkedEntity()
        {
            return mLinkedEntity;
        }

        public void setLinkedEntity(SceneEntityBase value)
        {
            mLinkedEntity = value;
        }

        public override void setTableId(int tableId)
        {
            base.setTableId(tableId);
        }

        public override void onPutInPool()
        {
            base.onPutInPool();
            // The link is cleared on pooling, so a reused effect starts unlinked.
            mLinkedEntity = null;
        }
    }
}
