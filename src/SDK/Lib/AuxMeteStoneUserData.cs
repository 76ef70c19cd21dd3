using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// Empty subclass of AuxSceneEntityUserData that adds no members or behavior of its own.
    /// </summary>
    public class AuxMeteStoneUserData : AuxSceneEntityUserData
    {
    }
}
