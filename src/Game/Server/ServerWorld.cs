using System.Collections.Generic;
using SDK.Lib;
using UnityEngine;

namespace Game.Server
{
    /// <summary>
    /// 离线的新手引导世界：代替服务器把主角、敌人、陨石和雪块放进场景，每帧判断主角撞到了什么
    /// </summary>
    public class ServerWorld : ITickedObject
    {
        public const float mHitRadius = 1.0f;       // 主角撞到敌人、雪块的距离

        /// <summary>
        /// Incremented before each use, so the first id is 1. execEnd does not reset it, so ids
        /// keep rising across runs.
        /// </summary>
        protected uint mCurThisId;                  // 分给实体的服务器 Id
        /// <summary>
        /// Collision checks stop while this is 0.
        /// </summary>
        protected int mHeroPlaneNum;                // 主角的飞机数，撞陨石时一架打一次
        protected List<PlayerOtherChild> mEnemyList;
        protected SnowBlockMgr mSnowBlockMgr;
        /// <summary>
        /// Only stored and read back through setClientDispose and isClientDispose.
        /// </summary>
        protected bool mIsClientDispose;

        public ServerWorld()
        {
            mEnemyList = new List<PlayerOtherChild>();
            mSnowBlockMgr = new SnowBlockMgr();
        }

        public void init()
        {
            Ctx.mInstance.mTickMgr.addTick(this);
        }

        public void dispose()
        {
            Ctx.mInstance.mTickMgr.removeTick(this);
            // The tick is removed first, so no collision check runs while entities are being
            // deleted.
            execEnd();
        }

        // 主角进入世界
        public void enter()
        {
            // The hero starts with 40 planes.
            addMainPlayer(40);
        }

        // 引导结束，清掉放进场景的所有实体
        public void execEnd()
        {
            foreach (PlayerOtherChild enemy in mEnemyList)
            {
                enemy.deleteObject();
            }
            mEnemyList.Clear();
            mSnowBlockMgr.clearAll();
            Ctx.mInstance.mMeteStoneMgr.clearAll();
            // The hero may already be gone, so getHero is checked before it is deleted and
            // removed.
            if (null != Ctx.mInstance.mPlayerMgr.getHero())
            {
                Ctx.mInstance.mPlayerMgr.getHero().deleteObject();
                Ctx.mInstance.mPlayerMgr.removeHero();
            }
        }

        public void addMainPlayer(int planeNum)
        {
            mHeroPlaneNum = planeNum;
            PlayerMain hero = new PlayerMain();
            hero.setThisId(++mCurThisId);
            hero.setMoveSpeed(BeginnerGuideCV.mMainPlayerMoveSpeed);
            hero.init();
        }

        // 主角前方的陨石，要打的次数来自陨石表
        public void addMeteStone()
        {
            // Always uses the first row of the stone list. Its type becomes mMeteIndex, which
            // hitMeteStone uses to look up the hit radius in stone_stone.
            _stone_client_._stone_ stone = ExcelManager.stone_stone_list[0];
            MeteStone meteStone = new MeteStone();
            meteStone.setThisId(++mCurThisId);
            meteStone.mMeteIndex = stone.type;
            meteStone.setLeftHitNum((int)stone.killnum);
            // Placed 8 units along +y from the hero, or from the origin when there is no hero.
            meteStone.setPos(getHeroPos() + new Vector3(0, 8, 0));
            meteStone.init();
        }

        // 雪块均匀摆在主角周围，吃一块多一架飞机
        public void addSnowBlock(int num)
        {
            for (int i = 0; i < num; ++i)
            {
                // Spacing is even. With num 4, the angles are 0, 90, 180 and 270 degrees, each 4
                // units from the hero. With num 0 the loop adds nothing.
                float rad = Mathf.PI * 2 * i / num;
                SnowBlock snowBlock = new SnowBlock(mSnowBlockMgr);
                snowBlock.setThisId(++mCurThisId);
                snowBlock.setPos(getHeroPos() + new Vector3(Mathf.Cos(rad) * 4, Mathf.Sin(rad) * 4, 0));
                snowBlock.init();
            }
        }

        // 前方半圈的敌人
        public void addHalfEnemy()
        {
            for (int i = 0; i < 5; ++i)
            {
                // For i 0 to 4, the angles are 0, 45, 90, 135 and 180 degrees: a half circle of
                // radius 5 on the +y side.
                float rad = Mathf.PI * i / 4;
                addEnemyAt(getHeroPos() + new Vector3(Mathf.Cos(rad) * 5, Mathf.Sin(rad) * 5, 0));
            }
        }

        // 正前方的一个敌人
        public void addEnemy()
        {
            addEnemyAt(getHeroPos() + new Vector3(0, 5, 0));
        }

        protected void addEnemyAt(Vector3 pos)
        {
            PlayerOtherChild enemy = new PlayerOtherChild();
            enemy.setThisId(++mCurThisId);
            enemy.setPos(pos);
            enemy.init();
            mEnemyList.Add(enemy);
        }

        protected Vector3 getHeroPos()
        {
            PlayerMain hero = Ctx.mInstance.mPlayerMgr.getHero();
            // With no hero, entities spawn around the origin.
            return null != hero ? hero.getPos() : Vector3.zero;
        }

        public void setClientDispose(bool isDispose)
        {
            mIsClientDispose = isDispose;
        }

        public bool isClientDispose()
        {
            return mIsClientDispose;
        }

        public void onTick(float delta, TickMode tickMode)
        {
            PlayerMain hero = Ctx.mInstance.mPlayerMgr.getHero();
            // Checks run only on Update ticks, with a hero present and at least one plane, so
            // nothing is checked once the planes reach 0.
            if (TickMode.eTM_Update == tickMode && null != hero && mHeroPlaneNum > 0)
            {
                hitEnemy(hero);
                eatSnowBlock(hero);
                hitMeteStone(hero);
            }
        }

        protected void hitEnemy(PlayerMain hero)
        {
            // Iterates over a copy so enemies can be removed from the list inside the loop.
            foreach (PlayerOtherChild enemy in mEnemyList.ToArray())
            {
                if (Vector3.Distance(enemy.getPos(), hero.getPos()) < mHitRadius)
                {
                    mEnemyList.Remove(enemy);
                    enemy.deleteObject();
                    Ctx.mInstance.mBeginnerGuideSys.beatOneEnemy();
                    // The all-dead notice fires when the last listed enemy is removed.
                    if (0 == mEnemyList.Count)
                    {
                        Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().getCurGuideState().onAllEnemyDie();
                    }
                }
            }
        }

        protected void eatSnowBlock(PlayerMain hero)
        {
            // Walks from the last index down, so indexes not yet visited stay valid if a disposed
            // block leaves the manager.
            for (int i = mSnowBlockMgr.getEntityCount() - 1; i >= 0; --i)
            {
                SceneEntityBase snowBlock = mSnowBlockMgr.getEntityByIndex(i);
                if (Vector3.Distance(snowBlock.getPos(), hero.getPos()) < mHitRadius)
                {
                    snowBlock.dispose();
                    // The plane count has no upper limit.
                    ++mHeroPlaneNum;
                }
            }
        }

        // 每架飞机打陨石一次：陨石打完了就碎，飞机打光了主角就死
        protected void hitMeteStone(PlayerMain hero)
        {
            // The loop also stops as soon as the planes run out.
            for (int i = Ctx.mInstance.mMeteStoneMgr.getEntityCount() - 1; i >= 0 && mHeroPlaneNum > 0; --i)
            {
                MeteStone meteStone = Ctx.mInstance.mMeteStoneMgr.getEntityByIndex(i) as MeteStone;
                // Each stone's hit distance comes from its table row, not from mHitRadius.
                if (Vector3.Distance(meteStone.getPos(), hero.getPos()) < ExcelManager.stone_stone[meteStone.mMeteIndex].radius)
                {
                    // For example, 40 planes against a stone with 10 hits left: hitNum is 10,
                    // leaving 30 planes and breaking the stone. With 5 planes against 10 hits:
                    // hitNum is 5, the planes reach 0 with 5 hits left, and onSelfDie fires.
                    int hitNum = Mathf.Min(mHeroPlaneNum, meteStone.getLeftHitNum());
                    mHeroPlaneNum -= hitNum;
                    meteStone.setLeftHitNum(meteStone.getLeftHitNum() - hitNum);
                    Ctx.mInstance.mBeginnerGuideSys.addHitPlane((uint)hitNum);
                    // When the stone and the planes reach 0 together, the stone breaks and
                    // onSelfDie is not called.
                    if (0 == meteStone.getLeftHitNum())
                    {
                        meteStone.dispose();
                        if (0 == Ctx.mInstance.mMeteStoneMgr.getEntityCount())
                        {
                            Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().getCurGuideState().onAllMeteDie();
                        }
                    }
                    else if (0 == mHeroPlaneNum)
                    {
                        Ctx.mInstance.mBeginnerGuideSys.getGuideFSM().getCurGuideState().onSelfDie();
                    }
                }
            }
        }
    }
}
