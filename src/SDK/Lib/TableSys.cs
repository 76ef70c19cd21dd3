/*
 * Maps a table id to the matching ExcelManager dictionary and looks up the row by id.
 */
using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 表格系统：按表 Id 和行 Id 从 ExcelManager 加载的表里取一行，没有这一行时返回 null
    /// </summary>
    public class TableSys
    {
        public object getItem(TableId tableId, uint itemId)
        {
            switch (tableId)
            {
                case TableId.eTABLE_OBJECT:
                    return find(ExcelManager.object_object, itemId);
                case TableId.eTABLE_NativeEffect:
                    return find(ExcelManager.nativeeffect_nativeeffect, itemId);
                case TableId.eTABLE_Effect:
                    return find(ExcelManager.effects_effects, itemId);
            }
            // A table id not handled above returns null, the same as a missing row.
            return null;
        }

        protected static object find<T>(Dictionary<uint, T> table, uint itemId) where T : class
        {
            T item = null;
            // A null dictionary also yields null instead of throwing.
            if (table != null)
            {
                table.TryGetValue(itemId, out item);
            }
            return item;
        }
    }
}
