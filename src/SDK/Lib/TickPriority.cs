/*
 * Named priority values for addTick: the timer manager (1000) ticks before eTPUIProfilerInfo
 * (100), which ticks before eTPSNodeNumAnimSys (50).
 */
namespace SDK.Lib
{
    /// <summary>
    /// Tick 优先级，数值大的先执行
    /// </summary>
    public class TickPriority
    {
        public const float eTPTimerMgr = 1000.0f;
        public const float eTPUIProfilerInfo = 100.0f;
        public const float eTPSNodeNumAnimSys = 50.0f;
    }
}
