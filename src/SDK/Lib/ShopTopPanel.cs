/*
 * One top-level shop tab that holds its sub-page ShopPanels. Items are routed to a sub-page by
 * converting the object's type into a panel index.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// Only ePiFu builds the panel array; for any other type mPanelArray stays null and addItem
    /// or getShopPanelByIndex will throw.
    /// </summary>
    public class ShopTopPanel
    {
        protected ShopPanel[] mPanelArray = null;
        protected ShopTopType mShopTopType;

        public ShopTopPanel()
        {

        }

        public void setShopTopType(ShopTopType value)
        {
            mShopTopType = value;
            if (ShopTopType.ePiFu == mShopTopType)
            {
                // Sub-pages are numbered 1 to ShopSubPageNum and stored at indices 0 to
                // ShopSubPageNum−1.
                mPanelArray = new ShopPanel[UtilLogic.ShopSubPageNum];
                for (int i = 0; i < UtilLogic.ShopSubPageNum; i++)
                {
                    mPanelArray[i] = new ShopPanel(i + 1);
                }
            }
        }

        public uint getShopTopType()
        {
            return (uint)mShopTopType;
        }

        public int getShopTopZeroIndex()
        {
            // The enum value itself serves as the zero-based tab index.
            return (int)mShopTopType;
        }

        public void addItem(ShopDataItem item)
        {
            uint typeRet = UtilLogic.convObjectType2PanelType(item.getType());

            // The converted type is used directly as an array index, so it must fall between 0 and
            // ShopSubPageNum−1. Items are keyed by slot position, with a base id of 0.
            mPanelArray[typeRet].addObjectById(0, item.getBaseId(), item);
        }

        public ShopPanel getShopPanelByIndex(int index)
        {
            return mPanelArray[index];
        }
    };
}
