/*
 * Unity entry component. Awake builds the global Ctx, shows the loading panel, fires the
 * GameBox-loaded event, and adds the audio, share and external SDK components. Each Unity update
 * callback then advances Ctx's TickMgr in its own tick mode, using that callback's time step.
 */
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
            // Assigned before init so that code reached from init through Ctx.mInstance sees the
            // new object.
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
            Ctx.mInstance.mUiMgr.loadAndShow(UIFormId.eUIGameLoadingPanel, true);      // 先显示加载界面，它在更新结束后交给网络
            Ctx.mInstance.mGlobalDelegate.mGameBoxLoadedDispatch.dispatchEvent(null);   // GameBox 的服务在 Ctx 创建时已装好
            gameObject.AddComponent<AudioInit>();
            gameObject.AddComponent<GameBox.Service.UMShare.UMShareInstaller>();
            ExternSDKInfo.init();
            ExternSDKInfo.initComponent(gameObject);
        }

        void Update()
        {
            Ctx.mInstance.mTickMgr.advance(Time.deltaTime, TickMode.eTM_Update);
            // Unscaled time keeps advancing even when Time.timeScale is 0.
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
