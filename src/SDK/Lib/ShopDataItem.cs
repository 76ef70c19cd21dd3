/*
 * Wraps one shop slot message together with the id of the shop that lists it. Display fields such
 * as name, type, image and descriptions come from the object table, looked up through the slot's
 * baseid. Price and currency come from the slot message itself. setSvrItem must be called before
 * any getter.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class ShopDataItem : ObjectItemBase
    {
        //服务器数据
        protected plane.OneShopItem mSrvItem = null;

        protected uint mShopId;

        public ShopDataItem()
        {

        }

        public void setSvrItem(plane.OneShopItem value)
        {
            mSrvItem = value;
        }

        public uint getBaseId()
        {
            // Returns the slot position, not the object's id; getBaseObjectId gives the object id.
            return mSrvItem.pos;
        }

        public uint getComposeId()
        {
            // For example, shop 3 at position 12 gives 30012. Ids stay distinct only while pos is
            // below 10000, and the uint product wraps for shop ids above about 429496.
            return mShopId * 10000 + mSrvItem.pos;
        }

        public uint getBaseObjectId()
        {
            return mSrvItem.baseid;
        }

        public uint getType()
        {
            uint typeRetVal = 0;

            _object_client_._object_ obj = ExcelManager.object_object[mSrvItem.baseid];
            typeRetVal = obj.type;

            return typeRetVal;
        }

        public uint getObjSubType()
        {
            uint type = 0;

            _object_client_._object_ obj = ExcelManager.object_object[mSrvItem.baseid];
            type = obj.subtype;

            return type;
        }

        public uint getObjActiveskinid()
        {
            uint activeSkinId = 0;

            _object_client_._object_ obj = ExcelManager.object_object[mSrvItem.baseid];
            activeSkinId = obj.activeskinid;

            return activeSkinId;
        }

        public void setShopId(uint value)
        {
            mShopId = value;
        }

        public uint getShopId()
        {
            return mShopId;
        }

        public uint getTopType()
        {
            uint typeRetVal = 0;

            // Gives the same number as getTopTypeZeroIndex, only cast to uint.
            typeRetVal = (uint)(UtilLogic.convTotal2ShopTopPageIndex(mShopId));

            return typeRetVal;
        }

        public int getSubType()
        {
            int typeRetVal = 0;

            typeRetVal = UtilLogic.convTotal2ShopSubPageIndex(mShopId);

            return typeRetVal;
        }

        public int getTopTypeZeroIndex()
        {
            int typeRetVal = 0;

            typeRetVal = (UtilLogic.convTotal2ShopTopPageIndex(mShopId));

            return typeRetVal;
        }

        public int getSubTypeZeroIndex()
        {
            int typeRetVal = 0;

            // Sub-page numbers start at 1, and this converts them to an array index starting at 0.
            typeRetVal = UtilLogic.convTotal2ShopSubPageIndex(mShopId) - 1;

            return typeRetVal;
        }

        //获得物品名称
        public string getName()
        {
            string retVal = string.Empty;

            _object_client_._object_ obj = ExcelManager.object_object[mSrvItem.baseid];
            retVal = obj.name;

            return retVal;
        }

        //获得价格
        public uint getPrice()
        {
            uint retVal = 0;

            // For example, money 0, ticket 0 and plastic 12 gives 12.
            retVal = (uint)UtilMath.max(UtilMath.max(mSrvItem.money, mSrvItem.ticket), mSrvItem.plastic);

            return retVal;
        }

        public string getImage()
        {
            string retVal = string.Empty;

            _object_client_._object_ baseObject = ExcelManager.object_object[mSrvItem.baseid];
            retVal = baseObject.image;

            return retVal;
        }

        public uint getMoney()
        {
            return mSrvItem.money;
        }

        public uint getTicket()
        {
            return mSrvItem.ticket;
        }

        public uint getPlastic()
        {
            return mSrvItem.plastic;
        }

        public uint getMoneyType()
        {
            // The same precedence as the bag lookup: plastic, then ticket, then money, with eMoney
            // when all three are zero.
            uint retVal = (uint)MoneyType.eMoney;
            if (mSrvItem.money != 0)
            {
                retVal = (uint)MoneyType.eMoney;
            }
            if (mSrvItem.ticket != 0)
            {
                retVal = (uint)MoneyType.eTicket;
            }
            if (mSrvItem.plastic != 0)
            {
                retVal = (uint)MoneyType.ePlastic;
            }
            return retVal;
        }

        public string getUsageDesc()
        {
            string retVal = string.Empty;

            _object_client_._object_ baseObject = ExcelManager.object_object[mSrvItem.baseid];
            retVal = baseObject.usage;

            return retVal;
        }

        public string getAcquireDesc()
        {
            string retVal = string.Empty;

            _object_client_._object_ baseObject = ExcelManager.object_object[mSrvItem.baseid];
            retVal = baseObject.acquire;

            return retVal;
        }
    };

}
