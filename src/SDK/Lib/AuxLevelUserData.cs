/*
 * When Start runs, it tells the scene system that level user data has started, provided the
 * context and scene system both exist.
 */
using UnityEngine;


namespace SDK.Lib
{
    public class AuxLevelUserData : AuxUserData
    {


        public void Start()
        {
            if (Ctx.mInstance != null && Ctx.mInstance.mSceneSys != null)
            {
                Ctx.mInstance.mSceneSys.setIsLevelUserDataStart(true);
            }
        }

    }
}
