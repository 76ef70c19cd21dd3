/*
 * Keeps shop items keyed by their pos, owns ShopTopPanel tabs built in a fixed order, and sends
 * shop requests through the Shop proxy slot. addShopItemList turns each item of an AllShopItemMsg
 * into a ShopDataItem, stores it and passes it to the Lua system. reqData, purchases and effect
 * toggles each send one message under a method name.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 对应的数据 数据结构和 服务器的操作
    /// </summary>
    public class ShopData
    {
        /// <summary>
        /// Holds items keyed by each server item's pos field.
        /// </summary>
        protected MKeyIndexList<uint, ShopDataItem> mObjectList;
        protected MList<ShopTopPanel> mShopTopPanelList;
        public ShopData()
        {
            mObjectList = new MKeyIndexList<uint, ShopDataItem>();
            mShopTopPanelList = new MList<ShopTopPanel>();
            // 皮肤
            ShopTopPanel topsp = new ShopTopPanel();
            // The add order fixes the topIndex used by getShopPanelByIndex: 0 is ePiFu, 1 eNiuDan,
            // 2 eHuiYuan and 3 eArmor.
            topsp.setShopTopType(ShopTopType.ePiFu);
            mShopTopPanelList.add(topsp);
            // 扭蛋
            topsp = new ShopTopPanel();
            topsp.setShopTopType(ShopTopType.eNiuDan);
            mShopTopPanelList.add(topsp);
            // 会员
            topsp = new ShopTopPanel();
            topsp.setShopTopType(ShopTopType.eHuiYuan);
            mShopTopPanelList.add(topsp);
            // 护甲
            topsp = new ShopTopPanel();
            topsp.setShopTopType(ShopTopType.eArmor);
            mShopTopPanelList.add(topsp);

        }

        public void addShopItemList(plane.AllShopItemMsg msg)
        {
            List<plane.OneShopItem> msgdatalist = msg.allitems;
            int i = 0;
            int count = msgdatalist.Count;
            ShopDataItem data = null;
            for (; i < count; i++)
            {
                data = new ShopDataItem();
                mObjectList.add(msgdatalist[i].pos, data);
                data.setSvrItem(msgdatalist[i]);
                data.setShopId(msg.reqshopid);
                
                // Each item is tagged with the message's reqshopid, and the Lua call gets the
                // message's total item count on every pass, not a running index.
                Ctx.mInstance.mLuaSystem.addOneShopNativeItem(data, count);
            }
        }

        public ShopPanel getShopPanelByIndex(int topIndex, int index)
        {
            ShopPanel sp = null;
            // topIndex must be in the range 0 to 3, and ShopTopPanel resolves index.
            sp = mShopTopPanelList[topIndex].getShopPanelByIndex(index);
            return sp;
        }

		public void reqData(UInt32 shopId)
		{
			plane.ShopIDMsg msg = new plane.ShopIDMsg();
			msg.shopid = shopId;
			Ctx.mInstance.mProxyPull_GB [(int)eGbItem.Shop].Call ("ReqShopItemList", msg);
		}

        /// <summary>
        /// 请求购买商品
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="pos"></param>
        public void reqByShopItem(uint shopId,uint pos )
        {
            plane.BuyMsg msg = new plane.BuyMsg();
            msg.shopid = shopId;
            msg.pos = pos;
			Ctx.mInstance.mProxyPull_GB [(int)eGbItem.Shop].Call ("ReqByShopItem", msg);
        }

        public void reqUseEffectId(uint effectid, bool isUse)
        {
            plane.UseEffectMsg msg = new plane.UseEffectMsg();
            msg.id = effectid;
            // op is sent as 1 when isUse is true and 0 otherwise.
            msg.op = isUse==true ? (uint)1 : (uint)0;
			Ctx.mInstance.mProxyPull_GB [(int)eGbItem.Shop].Call ("ReqUseEffect", msg);
        }
    }
}
