/*
 * Empty subclass of AuxUserData that adds no members or behavior of its own.
 */
using UnityEngine;

namespace SDK.Lib
{
    public class AuxCoroutineUserData : AuxUserData
    {
    }
}
