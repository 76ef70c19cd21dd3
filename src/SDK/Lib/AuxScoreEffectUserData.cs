/*
 * Score-effect user data type adding nothing to its base class.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class AuxScoreEffectUserData : AuxSceneEntityUserData
    {
        public AuxScoreEffectUserData(){

        }
    }
}
