/*
 * Checks that Ctx.init loads the data tables into ExcelManager with known rows. It also checks
 * that TableSys.getItem hands back those same row objects, or null for ids absent from the data.
 * The constructor makes and initialises a new Ctx for each test, since xUnit builds a fresh class
 * instance per fact.
 */
using SDK.Lib;
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class TableTests
    {
        public TableTests()
        {
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
        }

        [Fact]
        public void Tables_AfterStart_AnswerForIdsInTheDataFiles()
        {
            Assert.Equal("红色飞机", ExcelManager.object_object[1002].name);
            Assert.Equal(50, ExcelManager.param_Common.mail_list_max_num);
            Assert.Equal("Plane/plane_2.png", ExcelManager.scene_plane[2].Path);
            Assert.Equal("红队", ExcelManager.skin_skin[2].team_name);
            Assert.Equal(2.5f, ExcelManager.stone_stone[2].radius);
            // Only non-null is checked for these tables; their rows are not inspected.
            Assert.All(new object[] { ExcelManager.atlassprite_atlassprite, ExcelManager.combine_combine, ExcelManager.dailytask_task,
                ExcelManager.effects_effects, ExcelManager.level_level, ExcelManager.map_map, ExcelManager.nativeeffect_nativeeffect,
                ExcelManager.param_SnowBallBasic, ExcelManager.prompt_prompt, ExcelManager.shop_skinchild }, Assert.NotNull);
        }

        [Fact]
        public void TableSys_ServesRowsFromExcelManager_AndNullForAbsentIds()
        {
            TableSys tables = Ctx.mInstance.mTableSys;
            // Same checks reference identity, so getItem must return the stored row object, not a
            // copy.
            Assert.Same(ExcelManager.object_object[1001], tables.getItem(TableId.eTABLE_OBJECT, 1001));
            Assert.Equal(150u, (tables.getItem(TableId.eTABLE_Effect, 2) as _effects_client_._effects_).radius);
            Assert.Equal("Effect/Shield.prefab", (tables.getItem(TableId.eTABLE_NativeEffect, 2) as _nativeeffect_client_._nativeeffect_).Path);
            // Ids 999 and 4 are not in the data; the lookup yields null rather than throwing.
            Assert.Null(tables.getItem(TableId.eTABLE_OBJECT, 999));
            Assert.Null(tables.getItem(TableId.eTABLE_Effect, 4));
        }
    }
}
