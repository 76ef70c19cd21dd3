/*
 * Empty subclass of AuxSceneEntityUserData that adds no members or behavior of its own.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class AuxBoomPlaneUserData : AuxSceneEntityUserData
    {
    }
}
