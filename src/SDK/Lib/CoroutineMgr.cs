/*
 * Starts coroutines on a component added to a new GameObject, because plain classes cannot run
 * them; init must run before StartCoroutine, since only init creates that component.
 */
using System.Collections;
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 协程管理器（Ctx.mCoroutineMgr），协程挂在一个 AuxCoroutineUserData 组件上运行
    /// </summary>
    public class CoroutineMgr
    {
        protected AuxCoroutineUserData mCoroutineCom;

        public void init()
        {
            GameObject go = new GameObject("CoroutineMgr");
            mCoroutineCom = go.AddComponent<AuxCoroutineUserData>();
        }

        public void StartCoroutine(IEnumerator routine)
        {
            mCoroutineCom.StartCoroutine(routine);
        }
    }
}
