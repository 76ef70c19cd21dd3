
/*
 * A guide item whose enter only runs the base logging and whose handleDirClick does nothing.
 */
namespace SDK.Lib
{
    public class GuideSceneOp : GuideItemBase
    {
        public GuideSceneOp()
            : base()
        {
        }

        public override void enter()
        {
            base.enter();
        }

        public void handleDirClick()
        {
        }
    }
}
