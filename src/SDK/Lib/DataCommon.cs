/*
 * ObjectItem joins a client config record and a server record for one item. Name, price, image,
 * type and text come from the config record, while the id, the count and the bind and upgrade
 * setters use the server record, so each getter needs its record set first. ObjectPanelBase holds
 * items keyed by a 64-bit instance id in an MKeyIndexList, reachable by key or by position. It
 * also tags the panel with a type number whose zero-based form is that number minus one.
 */
using System;

namespace SDK.Lib
{
    /// <summary>
    /// 物品条目（客户端模拟
    /// </summary>
    public class ObjectItem : ObjectItemBase
    {
        /// <summary>
        /// Config record; getBaseId, getName, getPrice, getMoneyType, getType, getImage and the
        /// text getters all read it.
        /// </summary>
        protected _object_client_._object_ mBaseItem = null;
        // 这个item仅用于保存相关配置数据
        public _object_client_._object_ getBaseItem()
        {
            return mBaseItem;
        }
        public void setBaseItem(_object_client_._object_ baseItem)
        {
            mBaseItem = baseItem;
        }
        /// <summary>
        /// Server record; the instance id, the count and the setNum, setBind and setUpgrade writes
        /// all go through it.
        /// </summary>
        protected plane.ObjectMsg mSrvItem = null;
        // 这个item用于保存服务器数据
        public plane.ObjectMsg getSvrItem()
        {
            return mSrvItem;
        }
        public void setSvrItem(plane.ObjectMsg item)
        {
            mSrvItem = item;
        }

        public ObjectItem()
        {
            mBaseItem = null;
            mSrvItem = null;
        }

        public uint getBaseId()
        {
            return mBaseItem.id;
        }

        public ulong getThisId()
        {
            return mSrvItem.uid;
        }
        public string getStrThisId()
        {
            return mSrvItem.uid.ToString();
        }

        //这个函数用于判断mSrvItem
        public bool isThisIdEqual(ulong thisId)
        {
            // Compares with the server record's uid, so the server record must be set.
            return (mSrvItem.uid == thisId) ? true : false;
        }

        public uint getNum()
        {
            return mSrvItem.num;
        }
        //为了添加改变个数的功能，这是必要接口
        public void setNum(uint value)
        {
            mSrvItem.num = value;
        }

        public void setBind(uint value)
        {
            mSrvItem.bind = value;
        }

        public void setUpgrade(uint value)
        {
            mSrvItem.upgrade = value;
        }

        public string getName()
        {
            return mBaseItem.name;
        }

        public uint getPrice()
        {
            // Price is the largest of the three cost fields, compared as long and cast back; money
            // 0, ticket 30 and plastic 5 give 30.
            uint price = (uint)UtilMath.max(UtilMath.max((long)mBaseItem.money, (long)mBaseItem.ticket), (long)mBaseItem.plastic);
            return price;
        }

        public uint getMoney()
        {
            return  mBaseItem.money;
        }
        public uint getTicket()
        {
            return mBaseItem.ticket;
        }
        public uint getPlastic()
        {
            return mBaseItem.plastic;
        }
        public uint getMoneyType()
        {
            // Later checks overwrite earlier ones, so plastic beats ticket and ticket beats money
            // when several are non-zero, and all zero still gives eMoney; money 10 with ticket 5
            // gives eTicket.
            uint uRet = (uint)MoneyType.eMoney;
            if (mBaseItem.money != 0)
            {
                uRet = (uint)MoneyType.eMoney;
            }
            if (mBaseItem.ticket != 0)
            {
                uRet = (uint)MoneyType.eTicket;
            }
            if (mBaseItem.plastic != 0)
            {
                uRet = (uint)MoneyType.ePlastic;
            }
            return uRet;
        }

        public uint getType()
        {
            return mBaseItem.type;
        }
        public uint getSubType()
        {
            return mBaseItem.subtype;
        }

        public uint getPanelType()
        {
            uint panelType = 0;

            panelType = UtilLogic.convObjectType2PanelType(getType());

            return panelType;
        }

        public uint getObjectTypeByPanelType()
        {
            uint objectType = 0;

            // Uses the same conversion as getPanelType, so the two return the same value.
            objectType = UtilLogic.convObjectType2PanelType(getType());

            return objectType;
        }

        public uint getPanelTypeZeroIndex()
        {
            uint panelType = 0;

            // The subtraction is on uint, so a conversion result of 3 gives 2, while 0 would wrap
            // to 4294967295 in the default unchecked context.
            panelType = UtilLogic.convObjectType2PanelType(getType()) - 1;

            return panelType;
        }

        public string getImage()
        {
            return mBaseItem.image;
        }

        public string getUsageDesc()
        {
            string strUsageDesc = string.Empty;

            strUsageDesc = mBaseItem.usage;

            return strUsageDesc;
        }

        public string getAcquireDesc()
        {
            string strAcquireDesc = string.Empty;

            strAcquireDesc = mBaseItem.acquire;

            return strAcquireDesc;
        }
    }

    public class ObjectItemBase
    {
        public ObjectItemBase()
        {
        }
    }

    /// <summary>
    /// 物品面板（饰品摩托联机等
    /// </summary>
    public class ObjectPanel : ObjectPanelBase
    {
        public ObjectPanel(int index = 0)
        {
            // The index becomes the panel type unchanged; with no argument it is 0.
            setPanelType(index);
        }
    }

    public class ObjectPanelBase
    {
        protected int mPanelType = 0;
        protected MKeyIndexList<UInt64, ObjectItemBase> mObjectList = null;

        public ObjectPanelBase()
        {
            mObjectList = new MKeyIndexList<UInt64, ObjectItemBase>();
        }

        //设置和获取这个物品面板的分类（"type"）参数mPanelType+1的数值作为typeId
        public int getPanelType()
        {
            return mPanelType;
        }
        public void setPanelType(int value)
        {
            mPanelType = value;
        }
        //这个参数用来对应道具的类型选项卡序号
        public int getPanelTypeZeroIndex()
        {
            // With the default type 0 this returns -1.
            return mPanelType - 1;
        }

        //添加物品条目
        public void addObjectById(UInt32 baseId, UInt64 thisId, ObjectItemBase item)
        {
            // Entries are keyed by thisId, which getObjectByThisId and removeObjectByThisId use to
            // find them again.
            mObjectList.add(thisId, item);
        }
        //去除物品条目(
        public void removeObjectByBaseId(uint baseId)
        {
        }
        public void removeObjectByThisId(ulong thisId)
        {
            mObjectList.remove(thisId);
        }
        //物品条数
        public int getObjectCount()
        {
            return mObjectList.count();
        }
        //获得某条物品条目
        public ObjectItemBase getObjectByIndex(int index)
        {
            // index is a position in the list's order, not an id.
            return mObjectList.get(index);
        }
        public ObjectItemBase getObjectByThisId(ulong thisId)
        {
            return mObjectList.value(thisId);
        }
    }
}
