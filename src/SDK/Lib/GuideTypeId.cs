namespace SDK.Lib
{
    /// <summary>
    /// 新手引导的一步
    /// </summary>
    public enum GuideTypeId
    {
        eGuideTypeNone,
        eGuideTypeSceneOp,      // 场景里的操作，例如摇杆方向
    }
}
