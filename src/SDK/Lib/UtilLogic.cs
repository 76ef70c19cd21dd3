namespace SDK.Lib
{
    /// <summary>
    /// 逻辑相关的转换
    /// </summary>
    public class UtilLogic
    {
        public const int ShopSubPageNum = 8;    // 每个商店顶层页的子页数，同 ShopTopPanel 的面板数

        // 物品类型转换成背包面板类型（从 1 开始），没有面板的类型返回 0
        public static uint convObjectType2PanelType(uint objectType)
        {
            if (objectType >= (uint)ObjectType.eModel && objectType <= (uint)ObjectType.eDazzleLight)
            {
                return objectType;
            }
            return 0;
        }

        // 商店总编号（从 1 开始）转换成顶层页（ShopTopType，从 0 开始）
        public static int convTotal2ShopTopPageIndex(uint shopId)
        {
            return (int)((shopId - 1) / ShopSubPageNum);
        }

        // 商店总编号转换成子页（从 1 开始）
        public static int convTotal2ShopSubPageIndex(uint shopId)
        {
            return (int)((shopId - 1) % ShopSubPageNum) + 1;
        }

        // 历史排行榜：PHP 返回的 JSON 数组（每项是 RankInfo 的字段，数字可以是字符串）交给 Lua
        public static void parseJsonRank(string text)
        {
            RankInfo[] rank_list = System.Text.Json.JsonSerializer.Deserialize<RankInfo[]>(text, new System.Text.Json.JsonSerializerOptions { IncludeFields = true, NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString });
            Ctx.mInstance.mLuaSystem.receiveToLua_KBE("notifyHistoryRankInfoList", rank_list, rank_list.Length);
        }

        // 物品图标的图集和图片名：图片 "a/b/c.png" 得到 "Atlas/a/b.asset" 和 "c"，表里没有的物品不改
        public static void getAtlasAndImageByObjid(uint objid, ref string atlasPath, ref string imageName)
        {
            _object_client_._object_ item = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_OBJECT, objid) as _object_client_._object_;
            if (item != null)
            {
                atlasPath = string.Format("Atlas/{0}.asset", UtilPath.getFilePathNoName(item.image));
                imageName = UtilPath.getFileNameNoExt(item.image);
            }
        }
    }
}
