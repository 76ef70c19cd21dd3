/*
 * SkinItem is the base type, and its virtual accessors return null or 0. The two subclasses wrap a
 * server message. SkinBulletItem wraps a bullet message and looks up that message's object-table
 * row when it is set. SkinPiFuItem wraps a skin message and looks up a type only on request, from
 * an id the caller passes in. setSvrItem must come before any getter, because the getters
 * dereference the stored message.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class SkinBulletItem : SkinItem
    {
        protected plane.OneBulletMsg mSvrItem = null;

        protected _object_client_._object_ mBaseItem;

        public SkinBulletItem()
        {

        }

        public override object getSvrItem()
        {
            return mSvrItem;
        }

        public override void setSvrItem(object svrItem)
        {
            // `as` gives null for a message of another type, and the next line then throws when it
            // reads baseid.
            mSvrItem = svrItem as plane.OneBulletMsg;
            mBaseItem = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, mSvrItem.baseid) as _object_client_._object_;
        }

        public override uint getBaseId()
        {
            return mSvrItem.baseid;
        }

        /// <summary>
        /// Reads the table row cached by setSvrItem, so this is null if the table had no row for
        /// the base id.
        /// </summary>
        public override uint getType()
        {
            return mBaseItem.type;
        }
    }

    public class SkinItem : ObjectItemBase
    {
        public SkinItem()
        {

        }

        public virtual object getSvrItem()
        {
            return null;
        }

        public virtual void setSvrItem(object svrItem)
        {
            
        }

        public virtual uint getDisappearTS()
        {
            return 0;
        }

        public virtual uint getBaseId()
        {
            return 0;
        }

        public virtual uint getType()
        {
            return 0;
        }

        public virtual uint getTypeByBaseObjectId(uint baseObjectId)
        {
            return 0;
        }
    }

    public class SkinPiFuItem : SkinItem
    {
        //服务器数据
        protected plane.OneSkinMsg mSvrItem = null;

        public SkinPiFuItem()
        {
            
        }

        public override object getSvrItem()
        {
            return mSvrItem;
        }

        public override void setSvrItem(object svrItem)
        {
            mSvrItem = svrItem as plane.OneSkinMsg;
        }

        public override uint getDisappearTS()
        {
            return mSvrItem.disappear_ts;
        }

        public override uint getBaseId()
        {
            // For skins, the base id is the message's index field.
            return mSvrItem.index;
        }

        public override uint getTypeByBaseObjectId(uint baseObjectId)
        {
            // Uses the id passed in, not the stored message. A missing table row makes the next
            // line throw.
            _object_client_._object_ obj = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, baseObjectId) as _object_client_._object_;
            return obj.type;
        }
    }
}
