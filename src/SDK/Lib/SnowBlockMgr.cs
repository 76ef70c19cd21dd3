/*
 * Entity manager for snow blocks whose unique string id generator is built with "SB" and 0.
 */
namespace SDK.Lib
{
    public class SnowBlockMgr : EntityMgrBase
    {
        public SnowBlockMgr()
        {
            mUniqueStrIdGen = new UniqueStrIdGen("SB", 0);
        }
    }
}
