/*
 * A shop sub-page panel that passes its 1-based index to the base class as its panel type.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class ShopPanel : ObjectPanelBase
    {
        public ShopPanel(int index = 0)
        {
            setPanelType(index);
        }
    }

}
