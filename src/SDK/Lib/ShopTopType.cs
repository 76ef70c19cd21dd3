/*
 * Four shop top categories numbered zero to three, ePiFu first and eArmor last.
 */
namespace SDK.Lib 
{
    public enum ShopTopType
    {
   ePiFu = 0,
   eNiuDan,
   eHuiYuan,
   eArmor,
    }
}
