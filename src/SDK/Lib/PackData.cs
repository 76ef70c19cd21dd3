/*
 * Keeps the player's bag. Items are keyed by instance id (thisId/uid), and each item is also filed
 * into one of eight ObjectPanels, numbered 1 to 8 and stored at indices 0 to 7. A server object
 * message goes through addObjectByItem, then addObjectById, which creates the item, attaches its
 * table row and files it in a panel; the server data is then stored and the Lua side is notified.
 * Removal runs the other way: the item leaves the list, then its panel, and then Lua is told. The
 * remaining methods send shop RPCs or read object-table fields by base id.
 */
using UnityEngine;
using System.Collections.Generic;

using rpc;
using Game.Game;

namespace SDK.Lib
{
    public class PackData
    {
        protected MKeyIndexList<ulong, ObjectItem> mObjectList = null;
        protected ObjectPanel[] mPanelArray = null;

        public PackData()
        {
            mObjectList = new MKeyIndexList<ulong, ObjectItem>();
            mPanelArray = new ObjectPanel[8];
            for (int i = 0; i < 8; i++)
            {
                mPanelArray[i] = new ObjectPanel(i + 1);
            }
        }

        public void init()
        {

        }

        public void dispose()
        {

        }

        protected void clear()
        {
            mObjectList.clear();
        }

        //服务器发送的变化的结果,通过id找数据结构中的指针，修改指向的值
        public ObjectItem addObjectById(uint baseId, ulong thisId)
        {
            ObjectItem item = null;

            // A duplicate thisId returns the existing item unchanged, and it is not filed into a
            // panel again.
            if (!mObjectList.ContainsKey(thisId))
            {
                item = new ObjectItem();
                mObjectList.add(thisId, item);
                item.setBaseItem(Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, baseId) as _object_client_._object_);

                uint index = item.getPanelTypeZeroIndex();
                // A panel index equal to UtilMath.MaxNum means the item belongs to no panel.
                if ((int)index != UtilMath.MaxNum)
                {
                    mPanelArray[index].addObjectById(baseId, thisId, item);
                }
            }
            else
            {
                item = mObjectList.value(thisId);
            }

            return item;
        }

        public void removeObjectByThisId(ulong thisId)
        {
            if (mObjectList.ContainsKey(thisId))
            {
                ObjectItem item = null;
                item = mObjectList.value(thisId);

                mObjectList.remove(thisId);
                if ((int)item.getPanelTypeZeroIndex() != UtilMath.MaxNum)
                {
                    mPanelArray[item.getPanelTypeZeroIndex()].removeObjectByThisId(thisId);
                }
                
                // Lua is notified only after both stores have dropped the item, and only when the
                // id was present.
                Ctx.mInstance.mLuaSystem.removeObjectByItem(item);
            }

        }

        //删除多个thisId的数据
        public void removeObjectListByThisId(List<ulong> idList)
        {
            for (int i = 0, j = idList.Count; i < j; i++)
            {
                removeObjectByThisId(idList[i]);
            }
        }

        /// <summary>
        /// Gathers the items of this base id into a local list, then removes each by its uid.
        /// </summary>
        public void removeObjectByBaseId(uint baseId)
        {
            ObjectItem item = null;

            int i = 0;
            int j = mObjectList.count();
            // Matches are copied out first, because removeObjectByThisId shrinks mObjectList while
            // this loop's bound j was fixed at the start.
            MList<ObjectItem> itemList = new MList<ObjectItem>();
            for (; i < j; i++)
            {
                item = mObjectList.get(i);
                if (item.getBaseId() == baseId)
                {
                    itemList.Add(item);
                }
            }
            for (i = 0, j = itemList.Count(); i < j; i++)
            {
                removeObjectByThisId(itemList[i].getThisId());
            }
        }

        public void addObjectListByItem(List<plane.ObjectMsg> list)
        {
            foreach (plane.ObjectMsg obj in list)
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("PackData::addObjectListByItem, ObjectName = {0}, ObjectId = {1}", obj.name, obj.baseid), LogTypeId.eLogPackPieceBug);
                }
                addObjectByItem(obj);
            }
        }

        public void addObjectByItem(plane.ObjectMsg obj)
        {
            ObjectItem item = addObjectById(obj.baseid, obj.uid);
            // Runs for duplicates too, so resending an object overwrites its server data and
            // notifies Lua again.
            item.setSvrItem(obj);

            Ctx.mInstance.mLuaSystem.addObjectByItem(item);
        }

        public void removeObjectByItem(plane.ObjectMsg obj)
        {
            removeObjectByThisId(obj.uid);
        }

        public ObjectItem getObjectByThisId(ulong thisId)
        {
            ObjectItem item = null;
            item = mObjectList.value(thisId);
            return item;
        }

        //更新信息
        public void updateOneObjectInfo(plane.UpdateObjectMsg msg)
        {
            if (mObjectList.ContainsKey(msg.uid))
            {
                // Count, bind and upgrade are all applied before Lua is notified. An unknown uid
                // is only logged.
                mObjectList.value(msg.uid).setNum(msg.newnum);

                mObjectList.value(msg.uid).setBind(msg.newbind);

                mObjectList.value(msg.uid).setUpgrade(msg.newupgrade);
                Ctx.mInstance.mLuaSystem.updateOneObjectInfo(msg);
            }
            else
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("DataPack::psstRefCountObjectPropertyUserCmd, error, not exist, qwThisID = {0}", msg.uid), LogTypeId.eLogPack);
                }
            }
        }

        //获取packpanel通过type
        public ObjectPanel getPanelDataByIndex(int index)
        {
            ObjectPanel pack = null;
            // Indices of 8 or more are logged and give null. A negative index throws.
            if (index < 8)
            {
                pack = mPanelArray[index];
            }
            else
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("DataPack::getPanelDataByIndex, index = {0}", index), LogTypeId.eLogPack);
                }
            }

            return pack;
        }

        //获取游戏背包物品列表
        public void requestBagObjects()
        {
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Shop].Call("RequestBagObjects", msg);
        }

        public void test()
        {
            plane.ObjectMsg item = null;

            item = new plane.ObjectMsg();
            item.baseid = 5001;
            item.uid = 100;
            addObjectByItem(item);

            item = new plane.ObjectMsg();
            item.baseid = 5002;
            item.uid = 101;
            addObjectByItem(item);

            item = new plane.ObjectMsg();
            item.baseid = 11;
            item.uid = 200;
            addObjectByItem(item);

            item = new plane.ObjectMsg();
            item.baseid = 12;
            item.uid = 201;
            addObjectByItem(item);
        }

        //使用
        public void reqUseObject(string uid)
        {
            // The id arrives as a string and is converted to a ulong before the request is sent.
            ulong ruid = MBitConverter.ToUInt64(uid);

            plane.UseObjectMsg msg = new plane.UseObjectMsg();
            msg.uid = ruid;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Shop].Call("UseObject", msg);
        }

        //使用皮肤
        public void reqUseSkin(uint baseId)
        {
            plane.OneSkinIndexMsg msg = new plane.OneSkinIndexMsg();
            msg.index = baseId;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Shop].Call("ReqUseSkin", msg);
        }

        public void reqUseBullet(uint baseId)
        {
            plane.OneSkinIndexMsg msg = new plane.OneSkinIndexMsg();
            msg.index = baseId;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Shop].Call("ReqUseBullet", msg);
        }

        public void reqActiveSkin(uint baseId)
        {
            plane.OneSkinIndexMsg msg = new plane.OneSkinIndexMsg();
            msg.index = baseId;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Shop].Call("ActiveSkin", msg);
        }

        public string getObjectNameByBaseId(uint baseId)
        {
            string retVal = string.Empty;
            _object_client_._object_ item = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, baseId) as _object_client_._object_;
            if (item != null)
            {
                retVal = item.name;
            }
            return retVal;
        }

        public uint getObjectTypeByBaseId(uint baseId)
        {
            uint retVal = 0;

            _object_client_._object_ item = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, baseId) as _object_client_._object_;
            if (item != null)
            {
                retVal = item.type;
            }
            return retVal;
        }

        public string getObjectImageByBaseId(uint baseId)
        {
            string retVal = string.Empty;

            _object_client_._object_ item = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, baseId) as _object_client_._object_;
            if (item != null)
            {
                retVal = item.image;
            }
            return retVal;
        }

        public uint getObjectPriceByBaseId(uint baseId)
        {
            uint retVal = 0;

            _object_client_._object_ item = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, baseId) as _object_client_._object_;
            if (item != null)
            {
                // Price is the largest of the three currency amounts. For example, money 0, ticket
                // 30 and plastic 0 gives 30.
                retVal = (uint)UtilMath.max(UtilMath.max(item.money, item.ticket), item.plastic);
            }

            return retVal;
        }

        public uint getObjectMontyTypeByBaseId(uint baseId)
        {
            uint retVal = (uint)MoneyType.eMoney; //1：金币，2：兵团令，3塑料钞票

            _object_client_._object_ item = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, baseId) as _object_client_._object_;
            if (item != null)
            {
                // Later checks override earlier ones, so plastic beats ticket, and ticket beats
                // money. Money 100 with ticket 5 gives eTicket. All zeros, or no table row, gives
                // eMoney.
                if (item.money != 0)
                {
                    retVal = (uint)MoneyType.eMoney;
                }
                if (item.ticket != 0)
                {
                    retVal = (uint)MoneyType.eTicket;
                }
                if (item.plastic != 0)
                {
                    retVal = (uint)MoneyType.ePlastic;
                }
            }

            return retVal;
        }

        public string getObjectUsageDescByBaseId(uint baseId)
        {
            string retVal = string.Empty;

            _object_client_._object_ item = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, baseId) as _object_client_._object_;
            // There is no null check here, so a base id with no table row throws.
            retVal = item.usage;

            return retVal;
        }

        public string getObjectAcquireDescByBaseId(uint baseId)
        {
            string retVal = string.Empty;

            _object_client_._object_ item = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, baseId) as _object_client_._object_;
            // As with the usage text, a missing table row throws.
            retVal = item.acquire;

            return retVal;
        }

        public void reqUseGiftbag(string uid, uint num)
        {
            ulong ruid = MBitConverter.ToUInt64(uid);

            plane.UseGiftbagMsg msg = new plane.UseGiftbagMsg();
            msg.uid = ruid;
            msg.num = num;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Shop].Call("ReqUseGiftbag", msg);
        }
    };
}
