namespace SDK.Lib
{
    /// <summary>
    /// 全局上下文：创建并初始化所有子系统
    /// </summary>
    public class Ctx
    {
        public static Ctx mInstance;

        // ---- 核心 ----
        public LogSys mLogSys;
        public SystemSetting mSystemSetting;
        public TickMgr mTickMgr;
        public TimerMgr mTimerMgr;
        public CoroutineMgr mCoroutineMgr;
        public PoolSys mPoolSys;
        public NumIdPoolSys mObjectNumIdPoolSys;
        public StrIdPoolSys mObjectStrIdPoolSys;
        // ---- 其它部分的字段加在这里 ----
        public ModuleSys mModuleSys;
        public SceneSys mSceneSys;

        public Ctx()
        {
        }

        public void init()
        {
            // ---- 创建：核心 ----
            mLogSys = new LogSys();
            mSystemSetting = new SystemSetting();
            mTickMgr = new TickMgr();
            mTimerMgr = new TimerMgr();
            mCoroutineMgr = new CoroutineMgr();
            mPoolSys = new PoolSys();
            mObjectNumIdPoolSys = new NumIdPoolSys();
            mObjectStrIdPoolSys = new StrIdPoolSys();
            // ---- 创建：其它部分加在这里 ----
            mModuleSys = new ModuleSys();
            mSceneSys = new SceneSys();

            // ---- 初始化：核心 ----
            mTickMgr.init();
            mTimerMgr.init();
            mTickMgr.addTick(mTimerMgr, TickPriority.eTPTimerMgr);
            mCoroutineMgr.init();
            mObjectNumIdPoolSys.init();
            mObjectStrIdPoolSys.init();
            // ---- 初始化：其它部分加在这里 ----
        }
    }
}
