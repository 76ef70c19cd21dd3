/*
 * Holds the local player's session state: the room and own-player record from the enter-room
 * response, currency counters, movement direction and rotation, guide-stop and aim state, and a
 * formation of placement points. Movement input enters moveForwardByOrient, which snaps the input
 * to left, right or none and derives the target rotation. Online, it sends one move request and
 * then sets the shared send flag, so nothing more is sent until setIsSendMoveCmd(false) is called.
 * Offline, it advances the guide and queues a predicted step locally. addMovePos keeps the last
 * three positions and clears the slowdown flag once the path turns. init must run before
 * getPlanePos, because init builds the formation array.
 */
using System;
using System.Timers;

using UnityEngine;
using Giant;
using Game.Game;

namespace SDK.Lib
{
    //佣兵主数据
    //与玩家等级、花费的钱、解锁方式等有关的都不算是佣兵数据
    public class HeroData
    {
        protected bool mIsMainPosOrOrientChanged;
        /// <summary>
        /// Only setMoveVec and getMoveVec read or write this field here; the default is the zero
        /// vector.
        /// </summary>
        protected Vector2 MoveVec;                           //Normalize For Server
        public plane.EnterRoomResponse mRoom = null;
        public plane.AOIPlayerInfo mMyInfo = null;
        private bool mCanMove = true;
        protected Quaternion mPreWillRotate;
        public Quaternion mWillRotate;
        public bool mIsNeedDownSpeed;
        /// <summary>
        /// Ring of the three most recent positions from addMovePos; index 0 is the newest.
        /// </summary>
        protected Vector3[] mPosList;
        bool isSendMoveCmd;

        /// <summary>
        /// Stays null until init fills it with 13 entries; index 0 is the centre point.
        /// </summary>
        private FormationDataStruct[] formation;

        private PlaneFormation mPlaneFormation;

        public float mSendedServerAngle;
        public uint mMoney;
        public uint mTicket;
        public uint mPlastic;
        //是否禁止循环同步
        public bool mIsGuideStop;

        //瞄准相关
        protected RectTransform mMiaoZhunTrans;

        public HeroData()
        {
            mIsMainPosOrOrientChanged = false;
            MoveVec = UtilMath.ZeroVec2;
            mWillRotate = UtilMath.UnitQuat;
            mIsNeedDownSpeed = false;
            mPosList = new Vector3[3];
            isSendMoveCmd = false;
            mPlaneFormation = new PlaneFormation();
            mSendedServerAngle = 0;
            mIsGuideStop = false;
            _heroState = heroState.OnAir;
        }
        public heroState _heroState { get; set; } 

        public void init()
        {
            getPlaneFormationPos();
        }

        public void dispose()
        {

        }

        public uint getMoney()
        {
            return mMoney;
        }

        public uint getTicket()
        {
            return mTicket;
        }

        public uint getPlastic()
        {
            return mPlastic;
        }

        public void setRoomInfo(plane.EnterRoomResponse room)
        {
            // A null room is ignored, so mRoom and mMyInfo keep their earlier values.
            if (room != null)
            {
                mRoom = room;
                //同步自己的信息
                mMyInfo = room.players.Find((player) =>
                {
                    // The low 16 bits of xy are read as a signed y. For example, xy = 0x000305DC
                    // gives y = 1500, which is at least 1400, so the flag is set. Find stops at
                    // the first matching id, so the flag ends up holding the value of the matched
                    // player, or of the last player if no id matches.
                    short y = (short)(player.xy & 0x0000FFFF);
                    if (y >= 1400)
                    {
                        //转换为右下舞台
                        Ctx.mInstance.mCommonData.isChangeCoord = true;
                    }
                    else
                    {
                        //左上
                        Ctx.mInstance.mCommonData.isChangeCoord = false;
                    }
                    return player.id == room.id;
                });
            }
        }

        public uint ServerUpdateInterval()
        {
            return 0;
        }

        public uint getGameLeftTime()
        {
            // Throws if setRoomInfo has not yet stored a room.
            return mRoom.leftseconds;
        }

        public bool isMyself(uint eid)
        {
            bool retVal = false;

            // With no login result, every id counts as not being this player.
            if (Ctx.mInstance.mShareData.getLoginResult() != null)
            {
                retVal = (Ctx.mInstance.mShareData.getLoginResult().uid == eid);
            }

            return retVal;
        }

        public void moveForwardByOrient(Vector2 orient)
        {
            // The vertical part is always dropped: (0.3, -0.9) becomes (1, 0), and (0, 1) becomes
            // (0, 0).
            orient = regularMoveVec(orient);

            Ctx.mInstance.mCommonData.setIsMoveToCenter(false);

            var pos = UtilApi.convPosByMode(new Vector3(orient.x, 0, orient.y));
            mPreWillRotate = mWillRotate;
            mWillRotate = UtilMath.getRotateByOrient(pos);

            // A change of target rotation starts the slowdown state, which addMovePos clears later
            // once the path turns. A repeat of the same rotation clears it at once.
            if (!UtilMath.isEqualQuat(mPreWillRotate, mWillRotate))
            {
                mIsNeedDownSpeed = true;
                Ctx.mInstance.mPlayerMgr.getHero().setMoveSpeedFactor(1.0f);//keep const speed

                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("DataHero::moveForwardByOrient, DownSpeed, PreX = {0}, PreY = {1}, PreZ = {2}, PreW = {3}, CurX = {4}, CurY = {5}, CurZ = {6}, CurW = {7}",
                            mPreWillRotate.x, mPreWillRotate.y, mPreWillRotate.z, mPreWillRotate.w,
                                mWillRotate.x, mWillRotate.y, mWillRotate.z, mWillRotate.w), LogTypeId.eLogPosSyn);
                }
            }
            else
            {
                mIsNeedDownSpeed = false;
            }

		    if (!MacroDef.DEBUG_NOTNET)
		    {
			    if (!Ctx.mInstance.mPlayerData.mHeroData.getIsSendMoveCmd())
			    {
                    
                    if (MacroDef.ENABLE_LOG)
                    {
                        Ctx.mInstance.mLogSys.log("HeroData::moveForwardByOrient, net", LogTypeId.eLogMoveError);
                    }
				    plane.MoveInfo moveInfo = new plane.MoveInfo();
				    moveInfo.is_stop = false;

                    // The angle is sent in hundredths of a degree, and the uint cast drops the
                    // fraction. For example, z = 270 gives 27000; on the mirrored stage, 18000 is
                    // added to get 45000, and % 36000 turns that into 9000.
                    var angle = (uint)(mWillRotate.eulerAngles.z * 100);

                    if (Ctx.mInstance.mCommonData.isChangeCoord)
                    {
                        angle += 18000;
                    }
                    angle = angle % 36000;

                    moveInfo.angle = angle;

				    // Moving and stopping both use the "StopMove" call; only is_stop tells them
				    // apart.
				    Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE].Call("StopMove", moveInfo);
                    Ctx.mInstance.mPlayerData.mHeroData.setIsSendMoveCmd(true);
			    }

		    }
		    else
		    {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log("HeroData::moveForwardByOrient not net", LogTypeId.eLogBeginnerGuide);
                }
                // Offline, every directional input also reports a scene operation to the beginner
                // guide.
                Ctx.mInstance.mBeginnerGuideSys.nextGuide((UInt32)GuideTypeId.eGuideTypeSceneOp);

                // While the guide has stopped the player, the guide still advances but no local
                // step is queued.
                if (!mIsGuideStop)
                {
                    PlayerMain player = Ctx.mInstance.mPlayerMgr.getHero();
                    if (player != null)
                    {
                        if (MacroDef.ENABLE_LOG && player.getEntityType() == EntityType.ePlayerMain)
                        {
                            Ctx.mInstance.mLogSys.log("HeroData::moveForwardByOrient not net move bug", LogTypeId.eLogMoveError);
                        }
                        var mt = Ctx.mInstance.mCommonData.getFromMoveCacheQueue();
                        mt.angle = mWillRotate.eulerAngles.z;
                        // Predicts one frame's step along the rotated local y axis. At speed 5 and
                        // a delta of 0.02 s, the new team position is 0.1 units ahead of the
                        // current full position.
                        mt.teamPos = player.getFullPos() + mWillRotate * new Vector3(0, player.getMoveSpeed() * Ctx.mInstance.mSystemTimeData.getDeltaSec(), 0);

                        (player.mMovement as BeingEntityMovement).moves.Enqueue(mt);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only the sign of x. The result is one of (1,0), (-1,0) or (0,0).
        /// </summary>
        private Vector2 regularMoveVec(Vector2 value)
        {
            if (value.x > 0)
            {
                value.x = 1;
                value.y = 0;
            }
            else if (value.x < 0)
            {
                value.x = -1;
                value.y = 0;
            }
            else
            {
                value.x = 0;
                value.y = 0;
            }
            return value;
        }

        public void stopMove()
        {
            if (!MacroDef.DEBUG_NOTNET)
            {
                if (Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE] != null)
                {
                    plane.MoveInfo moveInfo = new plane.MoveInfo();
                    moveInfo.is_stop = true;
                    Ctx.mInstance.mProxyPull_GB[(int)GBProxyType.CONSOLE].Call("StopMove", moveInfo);
                }
            }
            else
            {
                // Offline, a stop broadcast is built for the hero's own id and passed straight
                // into the local net-notify handler, as though it had come from the server.
                if (Ctx.mInstance.mPlayerMgr.getHero() != null)
                {
                    plane.StopOrMoveBeginBcMsg moveInfo = new plane.StopOrMoveBeginBcMsg();
                    moveInfo.ms_and_id = new plane.MsAndId();
                    moveInfo.ms_and_id.id = Ctx.mInstance.mPlayerMgr.getHero().getThisId();
                    moveInfo.info = new plane.MoveInfo();
                    moveInfo.info.is_stop = true;
                    (Ctx.mInstance.mGameModule as GameModule).mGameNetNotify.OnStopOrMove(moveInfo);
                }
            }
        }

        public void setIsMainPosOrOrientChanged(bool value)
        {
            mIsMainPosOrOrientChanged = value;
        }

        public bool isMainPosOrOrientChanged()
        {
            return mIsMainPosOrOrientChanged;
        }

        public void setMoveVec(Vector2 value)
        {
            MoveVec = value;
        }

        public Vector2 getMoveVec()
        {
            return MoveVec;
        }

        public void addMovePos(Vector3 pos)
        {
            // Shifts the history before inserting, so [1] and [2] always hold the two positions
            // before the newest one.
            mPosList[2] = mPosList[1];
            mPosList[1] = mPosList[0];
            mPosList[0] = pos;


            if (mIsNeedDownSpeed)
            {
                var dirPre = (mPosList[1] - mPosList[2]);
                dirPre.Normalize();
                var dirCur = (mPosList[0] - mPosList[1]);
                dirCur.Normalize();


                // For unit vectors, a dot product below 1 means the direction changed at all. A
                // repeated position normalises to the zero vector, which gives a dot of 0, so it
                // also ends the slowdown.
                if (Vector3.Dot(dirPre, dirCur) < 1.0f)
                {
                    mIsNeedDownSpeed = false;
                    Ctx.mInstance.mPlayerMgr.getHero().setMoveSpeedFactor(1.0f);//keep const speed
                    if (MacroDef.ENABLE_LOG)
                    {
                        Ctx.mInstance.mLogSys.log("DataHero::addMovePos, Resolve Speed", LogTypeId.eLogPosSyn);
                    }
                }
            }
        }

        //每点击一次，生成一次随机坐标
        public Vector2 getRandomPlanePos()
        {
            Vector2 retVal = UtilMath.ZeroVec2;
            // The point is drawn from the number of child entities in the hero's split/merge set.
            int num = Ctx.mInstance.mPlayerMgr.getHero().mPlayerSplitMerge.mPlayerChildMgr.getEntityCount();
            retVal = mPlaneFormation.getPosRandom(0, 0, num);
            return retVal;
        }

        //一开局，后续每次分身合体，主体数量发生变化，生成主体的位置
        public Vector2 getPlanePos()
        {
            Vector2 retVal = UtilMath.ZeroVec2;
            int num = Ctx.mInstance.mPlayerMgr.getHero().mPlayerSplitMerge.mPlayerChildMgr.getEntityCount();

            // One body takes the centre point. Two to five bodies pick a random index from 1 to 4.
            // Any other count, including zero, picks from 1 to 12. Every index used lies inside
            // the 13-entry formation as long as RangeRandom stays within its bounds.
            if (num == 1)
            {
                retVal = formation[0].position;
            }
            else if (num > 1 && num < 6)
            {
                int index = UtilMath.RangeRandom(1, 4);
                retVal = formation[index].position;
            }
            else
            {
                int index = UtilMath.RangeRandom(1, 12);
                retVal = formation[index].position;
            }
            return retVal;
        }

        //只调用一次，获取所有位置
        private void getPlaneFormationPos()
        {
            //形成13个点
            int num = 13;
            formation = new FormationDataStruct[num];
            //vec1,vec2分别表示宽方向，高方向延伸的最大距离
            float vec1 = 1;
            float vec2 = 1;
            // vec1 and vec2 are passed by ref, but they are not read again after the call.
            mPlaneFormation.initPos(ref formation, ref vec1, ref vec2, 0, 0, num);
        }

        public void setCanMove(bool _canmove)
        {
            mCanMove = _canmove;
        }

        public bool getCanMove()
        {
            return mCanMove;
        }

        public void setIsSendMoveCmd(bool value)
        {
            isSendMoveCmd = value;
        }
        public bool getIsSendMoveCmd()
        {
            return isSendMoveCmd;
        }

        public bool isGuideStop()
        {
            return mIsGuideStop;
        }

        public void setGuideStop(bool value)
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("DataHero::setGuideStop, value = {0}", value), LogTypeId.eLogPosSyn);
            }
            mIsGuideStop = value;
        }

        public void setMiaoZhun(GameObject actor)
        {
            mMiaoZhunTrans = UtilApi.GetComponent<RectTransform>(actor);
        }

        public void updateMiaoZhunDir(Vector3 rot)
        {
            // Passes null to setRectRotate if setMiaoZhun has not been called.
            UtilApi.setRectRotate(mMiaoZhunTrans, rot);
        }
   }
}
