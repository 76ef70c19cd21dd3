/*
 * Entity manager that builds its unique string id generator from "PT" and 0.
 */
using UnityEngine;


namespace SDK.Lib
{
    public class PlayerTargetMgr : EntityMgrBase
    {
		public PlayerTargetMgr()
		{
			mUniqueStrIdGen = new UniqueStrIdGen("PT", 0);
		}
    }
}
