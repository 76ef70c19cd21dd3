namespace SDK.Lib
{
    /// <summary>
    /// 新手引导阶段，One 到 Five 必须连续（间隔阶段用前一阶段 + 1 找下一阶段）
    /// </summary>
    public enum GuideStateId
    {
        eGuideStateNone,
        eGuideStateOne,
        eGuideStateTwo,
        eGuideStateThree,
        eGuideStateFour,
        eGuideStateFive,
        eGuideStateEnd,
        eGuideStateInterval,
    }
}
