/*
 * Builds the game's context in two passes: init first constructs the subsystems, then initialises
 * them in a fixed order, registering the timer manager, frame data, input and system time with the
 * tick manager along the way. Subsystems reach one another through the static mInstance, which
 * this class does not set itself. Lua is initialised after all the others, and the profiler form
 * is opened only when the ProfilerInfo setting equals 1. ClearGameData replaces PlayerData alone
 * and leaves every other subsystem as it is.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 全局上下文：创建并初始化所有子系统
    /// </summary>
    public class Ctx
    {
        /// <summary>
        /// Must already point at this object when init runs, because calls inside init such as
        /// Config.init read settings through Ctx.mInstance.
        /// </summary>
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
        // ---- 网络 ----
        public GameBox.Service.GiantLightServer.IGiantLightServer mLightServer_GB;
        public GameBox.Service.GiantLightServer.IGiantLightProxy[] mProxyPull_GB;     // 0 rpc.Login, 1 plane.Plane, 2 Object, 3 Social/Chat, 4 Team, 5 Sign-in, 6 Task, 7 Mail, 8 Activity
        public GameBox.Service.GiantLightServer.IGiantLightProxy[] mProxyPush_GB;
        public Giant.GiantLightServerHandler mServerHandler_GB;
        public NetCmdNotify mNetCmdNotify;
        public ILoginModule mLoginModule;
        public TimerMsgHandle mTimerMsgHandle;
        public NetEventHandle mNetEventHandle;
        public SceneEventNotify mSceneEventNotify;
        // ---- 表格、Lua、声音、资源 ----
        public TableSys mTableSys;
        public LuaSystem mLuaSystem;
        public SoundMgr mSoundMgr;
        public ResLoadMgr mResLoadMgr;
        public MatMgr mMatMgr;
        public ShaderMgr mShaderMgr;
        public AtlasMgr mAtlasMgr;
        public MusicResMgr mMusicResMgr;
        public ResRedirect mResRedirect;
        public VersionSys mVersionSys;
        public AutoUpdateSys mAutoUpdateSys;
        public AutoClearSys mAutoClearSys;
        public ShaderCollectSys mShaderCollectSys;
        public PreLoadSys mPreLoadSys;
        // ---- 界面 ----
        public ScriptDynLoad mScriptDynLoad;
        public UiMgr mUiMgr;
        public CamSys mCamSys;
        public Config mConfig;
        public NumNodeAnimSys mNumNodeAnimSys;
        public WordFilterManager mWordFilterManager;
        public SystemFrameData mSystemFrameData;
        public InputMgr mInputMgr;
        public DeviceOptionListenSys mDeviceOptionListenSys;
        // ---- 玩家数据 ----
        public GlobalDelegate mGlobalDelegate;
        public CommonData mCommonData;
        public ShareData mShareData;
        public PlayerData mPlayerData;
        public ChatUserManager mChatUserManger;
        public MailManager mMailManager;
        public Game.Game.GameModule mGameModule;
        public SystemTimeData mSystemTimeData;
        public GameBox.Service.GiantVoice.GiantVoiceMgr mGaintVoiceMgr;
        public ModuleSys mModuleSys;
        public SceneSys mSceneSys;
        public BeginnerGuideSys mBeginnerGuideSys;
        // ---- 场景 ----
        public PlayerMgr mPlayerMgr;
        public BoomPlaneMgr mBoomPlaneMgr;
        public MeteStoneMgr mMeteStoneMgr;
        public AbandonPlaneMgr mAbandonPlaneMgr;
        public PlayerTargetMgr mPlayerTargetMgr;
        public TileEntityMgr mTileEntityMgr;
        public ClipRect mClipRect;
        public CameraData mCameraData;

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
            // ---- 创建：网络 ----
            new UnityEngine.GameObject("GameBox").AddComponent<GameBox.Service.GiantLightServer.GiantLightServerInstaller>();
            // Both proxy arrays get nine slots, one for each index listed on mProxyPull_GB; every
            // slot starts null here.
            mProxyPull_GB = new GameBox.Service.GiantLightServer.IGiantLightProxy[9];
            mProxyPush_GB = new GameBox.Service.GiantLightServer.IGiantLightProxy[9];
            mNetCmdNotify = new NetCmdNotify();
            mTimerMsgHandle = new TimerMsgHandle();
            mNetEventHandle = new NetEventHandle();
            mSceneEventNotify = new SceneEventNotify();
            // The field is typed as the interface but created as LoginModule, which the later init
            // call casts back to.
            mLoginModule = new Game.Login.LoginModule();
            // ---- 创建：表格、Lua、声音、资源 ----
            mTableSys = new TableSys();
            mLuaSystem = new LuaSystem();
            mSoundMgr = new SoundMgr();
            mResLoadMgr = new ResLoadMgr();
            mMatMgr = new MatMgr();
            mShaderMgr = new ShaderMgr();
            mAtlasMgr = new AtlasMgr();
            mMusicResMgr = new MusicResMgr();
            mResRedirect = new ResRedirect();
            mVersionSys = new VersionSys();
            mAutoUpdateSys = new AutoUpdateSys();
            mAutoClearSys = new AutoClearSys();
            mShaderCollectSys = new ShaderCollectSys();
            mPreLoadSys = new PreLoadSys();
            // 界面
            mScriptDynLoad = new ScriptDynLoad();
            mUiMgr = new UiMgr();
            mCamSys = new CamSys();
            mConfig = new Config();
            mNumNodeAnimSys = new NumNodeAnimSys();
            mWordFilterManager = new WordFilterManager();
            mSystemFrameData = new SystemFrameData();
            mInputMgr = new InputMgr();
            mDeviceOptionListenSys = new DeviceOptionListenSys();
            // ---- 创建：玩家数据 ----
            mGlobalDelegate = new GlobalDelegate();
            // A second installer on its own GameObject, also not referenced again in this class.
            new UnityEngine.GameObject("GASDK").AddComponent<GameBox.Service.GASDK.GiantMobileInstaller>();
            mCommonData = new CommonData();
            mShareData = new ShareData();
            mPlayerData = new PlayerData();
            mChatUserManger = new ChatUserManager();
            mMailManager = new MailManager();
            mGameModule = new Game.Game.GameModule();
            mSystemTimeData = new SystemTimeData();
            mGaintVoiceMgr = new GameBox.Service.GiantVoice.GiantVoiceMgr();
            mModuleSys = new ModuleSys();
            mSceneSys = new SceneSys();
            mBeginnerGuideSys = new BeginnerGuideSys();
            // ---- 创建：场景 ----
            mPlayerMgr = new PlayerMgr();
            mBoomPlaneMgr = new BoomPlaneMgr();
            mMeteStoneMgr = new MeteStoneMgr();
            mAbandonPlaneMgr = new AbandonPlaneMgr();
            mPlayerTargetMgr = new PlayerTargetMgr();
            mTileEntityMgr = new TileEntityMgr();
            mClipRect = new ClipRect();
            mCameraData = new CameraData();

            // ---- 初始化：核心 ----
            mTickMgr.init();
            mTimerMgr.init();
            mTickMgr.addTick(mTimerMgr, TickPriority.eTPTimerMgr);
            mCoroutineMgr.init();
            mObjectNumIdPoolSys.init();
            mObjectStrIdPoolSys.init();
            // ---- 初始化：网络 ----
            mNetEventHandle.init();
            (mLoginModule as Game.Login.LoginModule).init();
            // ---- 初始化：表格 ----
            ExcelManager.LoadAll();
            // 界面
            mConfig.init();
            mUiMgr.init();
            mNumNodeAnimSys.init();
            mWordFilterManager.init();
            mTickMgr.addTick(mSystemFrameData);
            mTickMgr.addTick(mInputMgr);
            // Auto clear, local version loading, startup shaders, preloading and auto update are
            // started in exactly this order.
            mAutoClearSys.checkAutoClear();
            mVersionSys.loadAllLocalVer();
            mShaderCollectSys.loadStartShaders();
            mPreLoadSys.loadNeed();
            mAutoUpdateSys.startAutoUpdate();
            // 场景
            mPlayerMgr.init();
            mBoomPlaneMgr.init();
            mMeteStoneMgr.init();
            mAbandonPlaneMgr.init();
            mPlayerTargetMgr.init();
            mTileEntityMgr.init();
            mCamSys.init();
            mCameraData.init();
            mDeviceOptionListenSys.init();
            mBeginnerGuideSys.init();
            // 玩家数据
            mTickMgr.addTick(mSystemTimeData);
            mShareData.init();
            mPlayerData.init();
            mChatUserManger.init();
            mMailManager.init();
            // Lua 最后初始化：入口脚本可以用到上面所有的子系统
            mLuaSystem.init();
            // Checked after Lua starts, so the profiler form opens once every subsystem above has
            // been initialised; any value other than 1 skips it.
            if (1 == mSystemSetting.getInt("ProfilerInfo"))
            {
                mUiMgr.loadAndShow(UIFormId.eUIProfilerInfo, true);     // 设置 ProfilerInfo 为 1 时显示帧率和版本
            }
        }

        // 清理游戏数据：玩家数据重新创建，登录后服务器重新推送
        public void ClearGameData()
        {
            // The old object is disposed first; anything that cached the previous PlayerData still
            // points at the disposed one, because only this field is replaced.
            mPlayerData.dispose();
            mPlayerData = new PlayerData();
            // The fresh object gets the same init call it receives in Ctx.init.
            mPlayerData.init();
        }
    }
}
