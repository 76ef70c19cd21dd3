/*
 * Scene entity drawn by a particle effect render. The table id is stored before the base call and
 * handed to the render on every initRender, which creates the render once and then reuses it.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 特效实体，用特效表 Id 的粒子特效渲染
    /// </summary>
    public class EffectBase : SceneEntityBase
    {
        protected int mTableId;

        public EffectBase()
        {
            mTypeId = "EffectBase";
        }

        public override void initRender()
        {
            if (null == mRender)
            {
                mRender = new ShurikenEffectRender(this);
            }
            mRender.setTableId(mTableId);
            mRender.init();
        }

        public override void setTableId(int tableId)
        {
            mTableId = tableId;
            base.setTableId(tableId);
        }
    }
}
