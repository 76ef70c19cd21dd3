/*
 * Keeps scene entities in a list and in two dictionaries, one keyed by the entity's unique id and
 * one by its this-id, and keeps all three in step on removal and disposal.
 */
using System.Collections.Generic;

namespace SDK.Lib
{
	public class TileEntityMgr:EntityMgrBase
	{
		public TileEntityMgr () 
		{ 

        }

        public override void dispose()
        {
            mSceneEntityList.Clear();     //使用List.Clear()删除列表中所有元素。
            mId2EntityDic.Clear();
            mThisId2EntityDic.Clear();
        }

        public override void removeEntity(SceneEntityBase entity)
        {
            // Removes the entity from the list, then from each dictionary only if its key is
            // present, so a missing id is skipped.
            removeObject(entity);
            if (mId2EntityDic.ContainsKey(entity.getEntityUniqueId()))
            {
                mId2EntityDic.Remove(entity.getEntityUniqueId());
            }
            if (mThisId2EntityDic.ContainsKey(entity.getThisId()))
            {
                mThisId2EntityDic.Remove(entity.getThisId());
            }
        }
    }
}
