/*
 * Remote call contracts for a networked game, where each method takes one request message and
 * returns one message. Most return rpc.EmptyMsg, so the caller gets no data through the return
 * value. Only IReqSocialInfo and ISignInC2S declare typed results, and only for some calls. Every
 * interface except IActivityPush pairs with another for the same area, such as mail, objects,
 * plane, social, sign-in or tasks: one side uses request-style names and the other notify-style
 * names.
 */
namespace plane
{
    /// <summary>
    /// Has one notify-style call that carries an IconStateMsg and returns rpc.EmptyMsg.
    /// </summary>
    public interface IActivityPush
    {
        rpc.EmptyMsg NotifyIconState(IconStateMsg request);
    }

    /// <summary>
    /// Mail calls: ReadMail, ExtractMail and DelMail take a MailidMsg for one mail, AllExtract
    /// takes a list of ids, and ReqMailList and AllDel send only rpc.EmptyMsg.
    /// </summary>
    public interface IMail
    {
        rpc.EmptyMsg ReqMailList(rpc.EmptyMsg request);
        rpc.EmptyMsg ReadMail(MailidMsg request);
        rpc.EmptyMsg ExtractMail(MailidMsg request);
        rpc.EmptyMsg DelMail(MailidMsg request);
        rpc.EmptyMsg AllExtract(MailidListMsg request);
        rpc.EmptyMsg AllDel(rpc.EmptyMsg request);
    }

    /// <summary>
    /// NotifyUnreadMail and NotifyNoUnreadMail take rpc.EmptyMsg, so only the choice of method
    /// tells the two states apart.
    /// </summary>
    public interface IMailPush
    {
        rpc.EmptyMsg NotifyUnreadMail(rpc.EmptyMsg request);
        rpc.EmptyMsg NotifyNoUnreadMail(rpc.EmptyMsg request);
        rpc.EmptyMsg NotifyMailList(MailListMsg request);
        rpc.EmptyMsg NotifyMailData(OneMailContentMsg request);
        rpc.EmptyMsg NotifyMailObjExtracted(MailidMsg request);
        rpc.EmptyMsg NotifyMailDel(MailidMsg request);
    }

    /// <summary>
    /// Covers bag, shop, skin, bullet, gift bag and effect calls. ReqUseSkin, ActiveSkin and
    /// ReqUseBullet all take OneSkinIndexMsg, so the method, not the message type, separates skin
    /// from bullet.
    /// </summary>
    public interface IObject
    {
        rpc.EmptyMsg RequestBagObjects(rpc.EmptyMsg request);
        rpc.EmptyMsg UseObject(UseObjectMsg request);
        rpc.EmptyMsg ReqShopItemList(ShopIDMsg request);
        rpc.EmptyMsg ReqByShopItem(BuyMsg request);
        rpc.EmptyMsg ReqUseSkin(OneSkinIndexMsg request);
        rpc.EmptyMsg ActiveSkin(OneSkinIndexMsg request);
        rpc.EmptyMsg ReqUseBullet(OneSkinIndexMsg request);
        rpc.EmptyMsg ReqUseGiftbag(UseGiftbagMsg request);
        rpc.EmptyMsg L(LogMsg request);
        rpc.EmptyMsg ML(MaiDianMsg request);
        rpc.EmptyMsg ReqUseEffect(UseEffectMsg request);
    }

    /// <summary>
    /// Object, skin and bullet changes come in single and batch forms, such as AddOneSkin beside
    /// BatchAddSkins, so an implementation must handle both shapes.
    /// </summary>
    public interface IObjectPush
    {
        rpc.EmptyMsg BatchAddObjects(BatchAddObjectsMsg request);
        rpc.EmptyMsg AddOneObject(AddOneObjectMsg request);
        rpc.EmptyMsg RemoveOneObject(RemoveOneObjectMsg request);
        rpc.EmptyMsg BatchRemoveObjects(BatchRemoveObjectsMsg request);
        rpc.EmptyMsg UpdateOneObject(UpdateObjectMsg request);
        rpc.EmptyMsg NotifyAllShopItem(AllShopItemMsg request);
        rpc.EmptyMsg NotifyAllMoneyInfo(AllMoneyMsg request);
        rpc.EmptyMsg UpdateOneMoenyInfo(SetOneMoneyMsg request);
        rpc.EmptyMsg PopMessageBox(MessageBoxMsg request);
        rpc.EmptyMsg PopGradientMessage(GradientMsg request);
        rpc.EmptyMsg CanL(rpc.EmptyMsg request);
        rpc.EmptyMsg OnlineSendAllSkins(OnlineSendSkinMsg request);
        rpc.EmptyMsg AddOneSkin(OneSkinMsg request);
        rpc.EmptyMsg BatchAddSkins(BatchSkinMsg request);
        rpc.EmptyMsg AddOneBullet(OneBulletMsg request);
        rpc.EmptyMsg RemoveOneSkin(OneSkinIndexMsg request);
        rpc.EmptyMsg BatchRemoveSkins(BatchSkinIndexMsg request);
        rpc.EmptyMsg RemoveOneBullet(OneSkinIndexMsg request);
        rpc.EmptyMsg NotifyUseSkinResult(UseSkinResultMsg request);
        /// <summary>
        /// Takes the same UseSkinResultMsg as NotifyUseSkinResult, so only the method called shows
        /// whether a result is for a bullet or a skin.
        /// </summary>
        rpc.EmptyMsg NotifyUseBulletResult(UseSkinResultMsg request);
        rpc.EmptyMsg NotifyGiftbagSuccess(UseGiftbagSuccessMsg request);
        rpc.EmptyMsg NotifyUseEffectOK(UseEffectOKMsg request);
    }

    /// <summary>
    /// Covers room entry, steering, firing, splitting, ranking, GM commands and returning to the
    /// hall. Fire, Split, BackHall, ReqRankData and ReconnectEnterRoom carry no data beyond the
    /// call itself.
    /// </summary>
    public interface IPlane
    {
        rpc.EmptyMsg EnterRoom(EnterRoomMsg request);
        rpc.EmptyMsg JoinRoom(JoinRoomMsg request);
        rpc.EmptyMsg TurnTo(TurnToMsg request);
        rpc.EmptyMsg Fire(rpc.EmptyMsg request);
        rpc.EmptyMsg StopMove(MoveInfo request);
        rpc.EmptyMsg ReqRankData(rpc.EmptyMsg request);
        rpc.EmptyMsg SmallPlaneDie(PlaneDieMsg request);
        rpc.EmptyMsg Split(rpc.EmptyMsg request);
        rpc.EmptyMsg RunGMCmd(GMCmd request);
        rpc.EmptyMsg BackHall(rpc.EmptyMsg request);
        rpc.EmptyMsg ReconnectEnterRoom(rpc.EmptyMsg request);
        /// <summary>
        /// Reuses TurnToMsg, the same message TurnTo takes, so both calls carry identical fields.
        /// </summary>
        rpc.EmptyMsg ServeBall(TurnToMsg request);
    }

    /// <summary>
    /// The largest contract, covering AOI players and bullet groups, planes, food, aerolites,
    /// scores, ranks, deaths, ball events and game flow. Its Fire takes FireSimpleBcMsg while
    /// IPlane.Fire takes rpc.EmptyMsg, so a class that implements both interfaces has two Fire
    /// overloads.
    /// </summary>
    public interface IPlanePush
    {
        rpc.EmptyMsg PackPlayerMoveAOI(AOIMoveBcMsg request);
        rpc.EmptyMsg Fire(FireSimpleBcMsg request);
        rpc.EmptyMsg AddOneAOIPlayer(AOIPlayerInfo request);
        rpc.EmptyMsg DelOneAOIPlayer(UidMsg request);
        rpc.EmptyMsg AddOneAOIBulletGroup(AOIBulletGroupMsg request);
        rpc.EmptyMsg NewFood(FoodMsg request);
        rpc.EmptyMsg NewPlane(PlaneBcMsg request);
        rpc.EmptyMsg BatchAddPlane(BatchAddPlaneMsg request);
        rpc.EmptyMsg BatchAddEnergyPlane(BatchAddEnergyPlaneBcMsg request);
        rpc.EmptyMsg RemovePlane(PlaneBcMsg request);
        rpc.EmptyMsg BatchRemovePlane(BatchRemovePlaneBcMsg request);
        rpc.EmptyMsg UpdateSpeed(UpdateSpeedBcMsg request);
        rpc.EmptyMsg PlayerExit(MsAndId request);
        rpc.EmptyMsg PlayerStopOrMove(StopOrMoveBeginBcMsg request);
        rpc.EmptyMsg NotifyRankData(RankDataMsg request);
        rpc.EmptyMsg NotifyMyScore(ScoreMsg request);
        rpc.EmptyMsg NotifyResultData(ResultDataMsg request);
        rpc.EmptyMsg NotifyDeath(DeathMsg request);
        rpc.EmptyMsg NotifyStateChanged(StateMsg request);
        rpc.EmptyMsg NotifyFrameHit(FrameHitBcMsg request);
        rpc.EmptyMsg NotifyFrameEnergyDisappear(EnergyDisappearMsg request);
        rpc.EmptyMsg BatchAddFood(BatchAddFoodBcMsg request);
        rpc.EmptyMsg BackHallOK(rpc.EmptyMsg request);
        rpc.EmptyMsg SetShotCD(ShotCDMsg request);
        rpc.EmptyMsg SetMyLevel(LevelMsg request);
        rpc.EmptyMsg NotifyAllPlayerScore(AllPlayerScoreMsg request);
        rpc.EmptyMsg BatchAddAerolite(BatchAddAeroliteMsg request);
        rpc.EmptyMsg UpdateAllAeroliteScore(AllAeroliteScoreMsg request);
        rpc.EmptyMsg AeroliteDestroy(AeroliteDestroyMsg request);
        rpc.EmptyMsg NotifyKillEffect(KillEffectMsg request);
        rpc.EmptyMsg BallChangeDir(OneAOIPlayerMoveInfoMsg request);
        rpc.EmptyMsg BallChange(BallChangeMsg request);
        rpc.EmptyMsg BallReborn(BallRebornMsg request);
        /// <summary>
        /// Takes PlaneDieMsg, the same message type that IPlane.SmallPlaneDie sends.
        /// </summary>
        rpc.EmptyMsg BlockDisappear(PlaneDieMsg request);
        rpc.EmptyMsg GameOver(UidMsg request);
        rpc.EmptyMsg ShowCountdown(CountdownMsg request);
        rpc.EmptyMsg PTurn(TurnToBcMsg request);
    }

    /// <summary>
    /// Follow and unfollow results share FollowUnfollowDataMsg, and the purgatory and team unlock
    /// notices carry no payload.
    /// </summary>
    public interface IPushSocialInfo
    {
        rpc.EmptyMsg FollowSuccess(FollowUnfollowDataMsg request);
        rpc.EmptyMsg UnfollowSuccess(FollowUnfollowDataMsg request);
        rpc.EmptyMsg NotifyShortLink(ShortLinkMsg request);
        rpc.EmptyMsg NotifyPurgatoryUnlock(rpc.EmptyMsg request);
        rpc.EmptyMsg NotifyTeamUnlock(rpc.EmptyMsg request);
        rpc.EmptyMsg NotifyReqChatResponse(ReqChatResponseMsg request);
        rpc.EmptyMsg NotifyOnePrivateChat(PrivateChatMsg request);
        rpc.EmptyMsg NotifyChatUserInfo(ChatUserInfoMsg request);
    }

    /// <summary>
    /// Unlike most contracts here, many calls return typed data directly; for example,
    /// ReqMainPageInfo turns a UidMsg into a MainPageInfoMsg. The rest return rpc.EmptyMsg.
    /// </summary>
    public interface IReqSocialInfo
    {
        MainPageInfoMsg ReqMainPageInfo(UidMsg request);
        rpc.EmptyMsg ChangeHeaderImg(ImgIDMsg request);
        rpc.EmptyMsg ChangePersonalInfo(PersonalInfoMsg request);
        SocialOpResultMsg ChangeAccount(AccountMsg request);
        rpc.EmptyMsg ChangeSign(SignMsg request);
        /// <summary>
        /// Following and followed lists take the same FollowUnfollowViewMsg but return different
        /// page types.
        /// </summary>
        OnePageFollowingDataMsg ViewFollowingList(FollowUnfollowViewMsg request);
        OnePageFollowedDataMsg ViewFollowedList(FollowUnfollowViewMsg request);
        rpc.EmptyMsg Follow(UidMsg request);
        rpc.EmptyMsg UnFollow(UidMsg request);
        GamePageInfoMsg ViewGamePageInfo(AccountMsg request);
        SkinPageInfoMsg ViewSkinPageInfo(AccountMsg request);
        /// <summary>
        /// Three friend searches share AccountMsg input and FindFriendResultMsg output and differ
        /// only in which method is called.
        /// </summary>
        FindFriendResultMsg FindFriend(AccountMsg request);
        FindFriendResultMsg FindFriendInFollowing(AccountMsg request);
        FindFriendResultMsg FindFriendInFollowed(AccountMsg request);
        ShareDataMsg GetShareData(rpc.EmptyMsg request);
        PurgatoryRankDataMsg GetPurgatoryRank(PurgatoryRankType request);
        CheckFollowResultMsg CheckAlreadyFollowed(UidListMsg request);
        SeasonRewardMsg GetSeasonReward(rpc.EmptyMsg request);
        LevelRankDataMsg GetLevelRank(rpc.EmptyMsg request);
        rpc.EmptyMsg ReqChat(UidMsg request);
        rpc.EmptyMsg SendChat(SendChatMsg request);
        rpc.EmptyMsg ReqChatUserInfo(UidMsg request);
        rpc.EmptyMsg FinishGuide(rpc.EmptyMsg request);
    }

    /// <summary>
    /// Sign-in requests: three return typed results, and ReqDaySignin, ReqReceiveCumulaReward and
    /// ReqGetShareReward return rpc.EmptyMsg.
    /// </summary>
    public interface ISignInC2S
    {
        rpc.EmptyMsg ReqDaySignin(rpc.EmptyMsg request);
        rpc.EmptyMsg ReqReceiveCumulaReward(ReceiveCumulaRewardIdMsg request);
        /// <summary>
        /// Returns LoginSevenInfoMsg, the same type that ISignInS2C.NotifyLoginSevenDayReward
        /// receives.
        /// </summary>
        LoginSevenInfoMsg ReqViewLoginSevenDayReward(rpc.EmptyMsg request);
        AcquireSevenDayRewardOK ReqAcquireLoginSevenDayReward(rpc.EmptyMsg request);
        ShareGiftDataMsg ReqShareData(rpc.EmptyMsg request);
        /// <summary>
        /// Reuses ReceiveCumulaRewardIdMsg, the reward-id message that ReqReceiveCumulaReward also
        /// takes.
        /// </summary>
        rpc.EmptyMsg ReqGetShareReward(ReceiveCumulaRewardIdMsg request);
    }

    /// <summary>
    /// Sign-in notices; NotifyGetRewardSuccess takes the same ReceiveCumulaRewardIdMsg that the
    /// request side sends.
    /// </summary>
    public interface ISignInS2C
    {
        rpc.EmptyMsg NotifyLoginSevenDayReward(LoginSevenInfoMsg request);
        rpc.EmptyMsg NotifyMonthSigninInfo(MonthSigninInfoMsg request);
        rpc.EmptyMsg NotifyDaySigninResult(DaySigninResultMsg request);
        rpc.EmptyMsg NotifyReceiveCumulaRewardResult(ReceiveCumulaRewardResultMsg request);
        rpc.EmptyMsg NotifyGetRewardSuccess(ReceiveCumulaRewardIdMsg request);
    }

    /// <summary>
    /// Daily task calls: the info request and share notice carry only rpc.EmptyMsg, while reward
    /// claims take a task id or an active number message.
    /// </summary>
    public interface ITask
    {
        rpc.EmptyMsg ReqDailyTaskInfo(rpc.EmptyMsg request);
        rpc.EmptyMsg ReqGetDailyTaskReward(TaskidMsg request);
        rpc.EmptyMsg ReqGetActiveReward(ActiveNumMsg request);
        rpc.EmptyMsg NotifyShareGameSuccess(rpc.EmptyMsg request);
    }

    /// <summary>
    /// Task notices carry the daily task data or a reward success message.
    /// </summary>
    public interface ITaskPush
    {
        rpc.EmptyMsg NotifyDailyTaskData(DailyTaskDialogDataMsg request);
        rpc.EmptyMsg NotifyGetRewardSuccessfully(GetRewardSuccessfulltMsg request);
    }
}
