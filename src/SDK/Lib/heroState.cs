/*
 * None is zero, OnLand one and OnAir two; the default is None.
 */
using UnityEngine;
using SDK.Lib;
using rpc;

namespace SDK.Lib
{
    public enum heroState
    {
        None = 0,
        OnLand,
        OnAir,
    }
}
