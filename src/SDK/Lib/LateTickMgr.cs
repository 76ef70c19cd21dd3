/*
 * Tick manager whose advance step only forwards to TickMgr, so it behaves exactly like it.
 */
namespace SDK.Lib
{
    public class LateTickMgr : TickMgr
    {
        public LateTickMgr()
            : base()
        {
        }
	
        protected override void onExecAdvance( float delta , TickMode tickMode )
        {
            base.onExecAdvance( delta , tickMode );
        }
    }
}
