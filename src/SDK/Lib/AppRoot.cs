using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 启动组件：创建并初始化 Ctx，每帧推进 Ctx 的 TickMgr
    /// </summary>
    public class AppRoot : MonoBehaviour
    {
        void Awake()
        {
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
            gameObject.AddComponent<AudioInit>();
        }

        void Update()
        {
            Ctx.mInstance.mTickMgr.advance(Time.deltaTime, TickMode.eTM_Update);
            Ctx.mInstance.mTickMgr.advance(Time.unscaledDeltaTime, TickMode.eTM_UnScale);
        }

        void LateUpdate()
        {
            Ctx.mInstance.mTickMgr.advance(Time.deltaTime, TickMode.eTM_LateUpdate);
        }

        void FixedUpdate()
        {
            Ctx.mInstance.mTickMgr.advance(Time.fixedDeltaTime, TickMode.eTM_FixedUpdate);
        }
    }
}
