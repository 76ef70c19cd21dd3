/*
 * Owns one object per player data area, creating all of them in the constructor. init and dispose
 * forward to every one except mDataMain, mAccountData and mShopData, which get neither call here.
 * reqMainData requests the bag contents at most once while mCanReqMaidData stays false.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 玩家数据：创建它持有的所有数据对象，转发 init 和 dispose
    /// </summary>
    public class PlayerData
    {
        /// <summary>
        /// Starts true. The field is public, so outside code can set it back to true to allow
        /// another bag request.
        /// </summary>
        public bool mCanReqMaidData;
        public PackData mPackData;
        public t_MainUserData mDataMain;
        public AccountData mAccountData;
        public FriendData mFriendData;
        public SocialData mSocialData;
        public TeamData mTeamData;
        public ShopData mShopData;
        public HeroData mHeroData;
        public ChatData mChatData;
        public MailData mMailData;
        public MiscData mMiscData;
        public SignData mSignData;
        public DailyTaskData mDailyTaskData;
        public AssertPathData mAssertPathData;

        public PlayerData()
        {
            mCanReqMaidData = true;
            mPackData = new PackData();
            mDataMain = new t_MainUserData();
            mAccountData = new AccountData();
            mFriendData = new FriendData();
            mSocialData = new SocialData();
            mTeamData = new TeamData();
            mShopData = new ShopData();
            mHeroData = new HeroData();
            mChatData = new ChatData();
            mMailData = new MailData();
            mMiscData = new MiscData();
            mSignData = new SignData();
            mDailyTaskData = new DailyTaskData();
            mAssertPathData = new AssertPathData();
        }

        public void init()
        {
            mPackData.init();
            mFriendData.init();
            mSocialData.init();
            mTeamData.init();
            mHeroData.init();
            mChatData.init();
            mMailData.init();
            mMiscData.init();
            mSignData.init();
            mDailyTaskData.init();
            mAssertPathData.init();
        }

        public void dispose()
        {
            mPackData.dispose();
            mFriendData.dispose();
            mSocialData.dispose();
            mTeamData.dispose();
            mHeroData.dispose();
            mChatData.dispose();
            mMailData.dispose();
            mMiscData.dispose();
            mSignData.dispose();
            mDailyTaskData.dispose();
            mAssertPathData.dispose();
        }

        // 请求主数据（背包），可以请求时只请求一次
        public void reqMainData()
        {
            if (mCanReqMaidData)
            {
                // The flag is cleared before the request is sent, so a call arriving during
                // requestBagObjects sends nothing more.
                mCanReqMaidData = false;
                mPackData.requestBagObjects();
            }
        }
    }
}
