/*
 * Sends the player's social requests through the Social proxy slot. These cover profile and
 * personal-info changes, follow and unfollow, following and follower lists, friend searches, share
 * data, and ranking and season requests. Each method builds one message from its arguments and
 * calls the proxy with a method name, and no state is kept between calls. Some wire method names
 * differ from the C# names. ReqFocusState turns a comma-separated uid string into a uid list
 * before sending.
 */
using System;
namespace SDK.Lib
{
    /// <summary>
    /// 玩家个人社交管理
    /// </summary>
    public class SocialData
    {
        public SocialData()
        {
        }

        public void init()
        {

        }

        public void dispose()
        {
        }

        /// <summary>
        /// 查看个人主页信息
        /// </summary>
        /// <param name="uid"></param>
        public void ReqMainPageInfo(uint uid)
        {
            // Looks up a profile by numeric uid, while the page-info and search requests below
            // take an account string.
            plane.UidMsg msg = new plane.UidMsg();
            msg.uid = uid;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ReqMainPageInfo", msg);
        }


        /// <summary>
        /// 修改自己的头像
        /// </summary>
        public void ChangeHeaderImg(uint id)
        {
            plane.ImgIDMsg msg = new plane.ImgIDMsg();
            msg.imgid = id;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ChangeHeaderImg", msg);
        }

        /// <summary>
        /// 修改个人信息~age，area
        /// </summary>
        /// <param name="newsex"></param>
        /// <param name="newage"></param>
        /// <param name="newareacode"></param>
        public void ChangePersonalInfo(int newsex, uint newage, uint newareacode)
        {
            // newsex is cast from int to uint with no range check, so callers should pass a
            // non-negative value.
            plane.PersonalInfoMsg msg = new plane.PersonalInfoMsg();
            msg.sex = (uint)newsex;
            msg.age = newage;
            msg.areacode = newareacode;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ChangePersonalInfo", msg);
        }

        /// <summary>
        /// 修改账号名称
        /// </summary>
        /// <param name="newname"></param>
        public void ChangeAccount(string newname)
        {
            plane.AccountMsg msg = new plane.AccountMsg();
            msg.account = newname;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ChangeAccount", msg);
        }

        /// <summary>
        /// 修改个性签名
        /// </summary>
        /// <param name="sign"></param>
        public void ChangeSign(string sign)
        {
            plane.SignMsg msg = new plane.SignMsg();
            msg.sign = sign;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ChangeSign", msg);
        }

        /// <summary>
        /// 查看关注列表
        /// </summary>
        /// <param name="account"></param>
        /// <param name="page"></param>
        public void ViewFollowingList(string account, uint page)
        {
            // This uses the same message type as ViewFollowedList, where only the method name
            // differs; page is sent as page_num.
            plane.FollowUnfollowViewMsg msg = new plane.FollowUnfollowViewMsg();
            msg.account = account;
            msg.page_num = page;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ViewFollowingList", msg);
        }

        /// <summary>
        /// 查看我的粉丝列表
        /// </summary>
        public void ViewFollowedList(string account, uint page)
        {
            plane.FollowUnfollowViewMsg msg = new plane.FollowUnfollowViewMsg();
            msg.account = account;
            msg.page_num = page;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ViewFollowedList", msg);
        }

        /// <summary>
        /// 关注玩家
        /// </summary>
        public void Follow(uint uid)
        {
            // Follow and UnFollow send the same UidMsg shape and differ only in the method name.
            plane.UidMsg msg = new plane.UidMsg();
            msg.uid = uid;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("Follow", msg);
        }

        /// <summary>
        /// 取消关注
        /// </summary>
        /// <param name="uid"></param>
        public void UnFollow(uint uid)
        {
            plane.UidMsg msg = new plane.UidMsg();
            msg.uid = uid;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("UnFollow", msg);
        }

        /// <summary>
        /// 查看游戏记录
        /// account如是自己传空
        /// </summary>
        /// <param name="account"></param>
        public void ViewGamePageInfo(string account)
        {
            plane.AccountMsg msg = new plane.AccountMsg();
            msg.account = account;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ViewGamePageInfo", msg);
        }

        /// <summary>
        /// 查看皮肤记录
        /// account如是自己传空
        /// </summary>
        /// <param name="account"></param>
        public void ViewSkinPageInfo(string account)
        {
            plane.AccountMsg msg = new plane.AccountMsg();
            msg.account = account;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("ViewSkinPageInfo", msg);
        }

        /// <summary>
        /// 查询好友
        /// </summary>
        /// <param name="account"></param>
        public void FindFriend(string account)
        {
            plane.AccountMsg msg = new plane.AccountMsg();
            msg.account = account;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("FindFriend", msg);
        }

        /// <summary>
        /// Sends the same AccountMsg as FindFriend, but under the method name
        /// FindFriendInFollowing.
        /// </summary>
        public void FindFriendInFocuslist(string account)
        {
            plane.AccountMsg msg = new plane.AccountMsg();
            msg.account = account;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("FindFriendInFollowing", msg);
        }

        /// <summary>
        /// Sends the same AccountMsg as FindFriend, but under the method name FindFriendInFollowed.
        /// </summary>
        public void FindFriendInFanslist(string account)
        {
            plane.AccountMsg msg = new plane.AccountMsg();
            msg.account = account;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("FindFriendInFollowed", msg);
        }

        /// <summary>
        /// Sends an empty message on the Social slot; SignData has a similar ReqShareData on the
        /// Sign slot.
        /// </summary>
        public void GetShareData()
        {
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("GetShareData", msg);
        }

        /// <summary>
        /// 查询否关注了指定key
        /// </summary>
        /// <param name="uids"></param>
        public void ReqFocusState(string uids)
        {
            plane.UidListMsg msg = new plane.UidListMsg();
            // A string such as "12,,34," yields uids 12 and 34, because empty pieces are skipped;
            // a null uids throws here.
            string[] idEq = uids.Split(',');
            // String.Split always returns at least one element, so this check always passes and an
            // empty or comma-only string still sends an empty list.
            if (idEq.Length > 0)
            {
                foreach (string oneId in idEq)
                {
                    if (oneId == string.Empty)
                        continue;
                    // uint.Parse throws on non-numeric, negative or out-of-range text, and then no
                    // request is sent; surrounding spaces are accepted.
                    uint oneUidInt = uint.Parse(oneId);
                    msg.uids.Add(oneUidInt);
                }
                // The method name on the wire is CheckAlreadyFollowed.
                Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("CheckAlreadyFollowed", msg);
            }
        }


        /// <summary>
        /// 请求炼狱排行榜
        /// </summary>
        /// <param name="type"></param>
        public void GetPurgatoryRank(uint type)
        {
            // type is copied into the PurgatoryRankType message with no range check.
            plane.PurgatoryRankType msg = new plane.PurgatoryRankType();
            msg.type = type;
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("GetPurgatoryRank", msg);
        }

        /// <summary>
        /// GetSeasonReward and GetLevelRank send empty messages, so the method name alone
        /// identifies each one.
        /// </summary>
        public void GetSeasonReward()
        {
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("GetSeasonReward", msg);
        }

        public void GetLevelRank()
        {
            rpc.EmptyMsg msg = new rpc.EmptyMsg();
            Ctx.mInstance.mProxyPull_GB[(int)eGbItem.Social].Call("GetLevelRank", msg);
        }
    }
}
