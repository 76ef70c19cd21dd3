/*
 * Plain value type holding one player's row in a ranking: rank, identity, kill count, score, award
 * values and flags. Being a struct, it is copied on assignment, so changing a copy leaves the
 * stored row unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using SDK.Lib;
using UnityEngine.EventSystems;

namespace SDK.Lib
{
    public struct RankInfo
    {
        /// <summary>
        /// Every parameter is optional, but in C# a bare new RankInfo() on a struct skips this
        /// constructor and zero-fills the fields, leaving the strings null rather than empty.
        /// </summary>
        public RankInfo(int _rank=0, uint _eid=0U, string _account="", string _name="", string _nickname="", uint _sex=0U, uint _killnum=0U, uint _score=0U, string _award="", uint _avatarindex=0U, uint _award_1=0U, uint _award_2=0U, uint _is_ai=0U, uint _is_mvp=0U, uint _uid=0U)
        {
            // Each field is assigned here because a struct constructor must set every field before
            // it returns.
            rank = _rank;
            eid = _eid;
            account = _account;
            name = _name;
            nickname = _nickname;
            sex = _sex;
            killnum = _killnum;
            score = _score;
            award = _award;
            avatarindex = _avatarindex;
            award_1 = _award_1;
            award_2 = _award_2;
            is_ai = _is_ai;
            is_mvp = _is_mvp;
            uid = _uid;
        }

        public int rank;                                /* 排名 */
        public uint eid;                                /* 玩家ID */
        public string account;                          /* 玩家账号 */
        public string name;                             /* 玩家名称 */
        public string nickname;
        public uint sex;                                /* 玩家性别 */
        public uint killnum;                            /* 猎杀数量 */
        public uint score;                              /* 玩家分数 */
        public string award;
        public uint avatarindex;
        public uint award_1;
        public uint award_2;
        public uint is_ai;
        public uint is_mvp;
        public uint uid;
    }
}
