/*
 * Entity manager for meteor stones, whose id generator is built with the tag "MS" and a start of
 * 0.
 */
namespace SDK.Lib
{
    public class MeteStoneMgr : EntityMgrBase
    {
        public MeteStoneMgr()
        {
            mUniqueStrIdGen = new UniqueStrIdGen("MS", 0);
        }
    }
}
