/*
 * Snow block entity that takes its unique id from its manager and registers with that manager in
 * autoHandle. It creates its render once and reuses it on later init calls. On dispose it
 * unregisters before the base destroys the render.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 雪块：主角吃掉后多一架飞机
    /// </summary>
    public class SnowBlock : SceneEntityBase
    {
        protected SnowBlockMgr mSnowBlockMgr;

        public SnowBlock(SnowBlockMgr snowBlockMgr)
        {
            mTypeId = "SnowBlock";
            mEntityType = EntityType.eSnowBlock;
            mSnowBlockMgr = snowBlockMgr;
            mEntityUniqueId = snowBlockMgr.genNewStrId();
        }

        public override void autoHandle()
        {
            base.autoHandle();
            mSnowBlockMgr.addEntity(this);
        }

        public override void initRender()
        {
            if (null == mRender)
            {
                mRender = new SnowBlockRender(this);
            }
            mRender.init();
        }

        public override void dispose()
        {
            mSnowBlockMgr.removeEntity(this);
            base.dispose();
        }
    }
}
