/*
 * Keys every per-form dictionary in UiMgr; a form with no attribute entry cannot be loaded by
 * loadForm.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 界面 Id，每个打开的界面一个
    /// </summary>
    public enum UIFormId
    {
        eUITest,
        eUIJoyStick,
        eUIForwardForce,
        eUIChatPanel,
        eUIMailPanel,
        eUIGameLoadingPanel,
        eUIAppDownload,
        eUIProfilerInfo,
        eUIGuideHighlightMask,
    }
}
