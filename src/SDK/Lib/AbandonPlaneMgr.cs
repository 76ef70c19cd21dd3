/*
 * An EntityMgrBase whose unique string ids come from a UniqueStrIdGen started with "AP" and 0.
 */
namespace SDK.Lib
{
    public class AbandonPlaneMgr : EntityMgrBase
    {
        public AbandonPlaneMgr()
        {
            mUniqueStrIdGen = new UniqueStrIdGen("AP", 0);
        }
    }
}
