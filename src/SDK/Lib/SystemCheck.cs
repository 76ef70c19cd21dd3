/*
 * A tick-object shell whose lifecycle and tick methods are all empty; its only working member,
 * gcCollect, frees unused Unity assets and then runs the Lua collector.
 */
using System;
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 系统检测函数.
    /// 1.GC无用内存.
    /// </summary>
    public class SystemCheck : ITickedObject, IDelayHandleItem, INoOrPriorityObject
    {
        public SystemCheck() { }

        public void init() { }
        public void dispose() { }

        public void setClientDispose(bool isDispose) { }
        public bool isClientDispose() { return false; }

        /// <summary>
        /// Ticking does nothing, so gcCollect runs only when called directly.
        /// </summary>
        public void onTick(float delta, TickMode tickMode) { }
        //游戏的GC函数.
        public void gcCollect()
        {
            //C#GC
            UtilApi.UnloadUnusedAssets(true);
            //Lua的GC
            Ctx.mInstance.mLuaSystem.gcCollect();
        }
    }
}
