/*
 * Lays out points in rings around a centre and looks up effect scale factors for a point count.
 * initPos puts the centre in slot 0, gets the ring count from getCircleNum and each ring's angular
 * step from getEveryAngle, and then has setPos fill the array ring by ring. As each point is
 * placed, setCurPreIndex links it to its nearest point on the ring inside it. Ring sizes come from
 * getCurNum, which reads ExcelManager.param_SnowBallBasic, and the scale factors come from walking
 * the effect table by ascending id.
 */
using UnityEngine;
using System;
namespace SDK.Lib
{
    public class PlaneFormation
    {
		public PlaneFormation()
        {
        }

		/// <summary>
		/// Writes pos[0] always, and writes the other slots and both scale factors only when num is
		/// above 1; otherwise the factors keep the caller's values. pos needs room for num entries
		/// and at least one.
		/// </summary>
		public void initPos(ref FormationDataStruct[] pos, ref float effectScaleFactor, ref float arroweffectScaleFactor, float x, float y, int num)
        {
            FormationDataStruct drag = new FormationDataStruct();
            drag.position.x = x;
            drag.position.y = y;
            pos[0] = drag;
			int circlenum = 1;
            if (num > 1)
            {
				// circlenum counts the centre as one, so it is one more than the number of rings
				// used.
				circlenum = getCircleNum(num);
				float[] angles = getEveryAngle(circlenum);
                setPos(ref pos, circlenum, angles, x, y, num);
				getEffectScaleFactorByPlayerChildNum(num, ref effectScaleFactor,ref arroweffectScaleFactor);
            }
        }

        //获得当前圆编号的小球数量
        private int getCurNum(int index)
        {
            // Point count of ring index (1 is innermost) is index times CircleNum_N plus
            // CircleNum_B; for example N of 6 and B of 0 give rings of 6, 12, 18.
            int curCount = 0;
            curCount = index * ExcelManager.param_SnowBallBasic.CircleNum_N + ExcelManager.param_SnowBallBasic.CircleNum_B;
            return curCount;
        }

        //获得满负载时点数下内圆周数
        private int getCircleNum(int num)
        {
            // Adds whole rings to the centre's one point until the total reaches num, and returns
            // rings plus one. With rings of 6 and 12, num 7 returns 2, num 8 goes on to a total of
            // 19 and returns 3, and num 1 returns 1. Ring sizes must be positive for the loop to
            // end.
            int count = 1;
            int circlenum = 1;
            while (count < num)
            {
                count += getCurNum(circlenum);
                circlenum++;
            }
            return circlenum;
        }

        //根据圆的周数获得所有小球数
        private int getTotalNumByCircleNum(int circleNum)
        {
            // Gives the capacity of the centre plus circleNum-1 full rings; with rings of 6 and
            // 12, circleNum 3 gives 1+6+12 = 19.
            int count = 1;
            for (int i = 1; i < circleNum; i++)
            {
                count += getCurNum(i);
            }
            return count;
        }

        /// 根据player的child num获取inner圆的大小
		private void getEffectScaleFactorByPlayerChildNum(int num,ref float effectScaleFactor, ref float arroweffectScaleFactor)
        {
            // Walks effect rows from id 1 and takes the row whose num is at most the point count
            // and below the next row's num. Radius and direction are stored as hundredths, so 150
            // becomes 1.5. With row nums 1, 10 and 20, num 12 picks row 2.
            uint id = 1;

            _effects_client_._effects_ curmodel = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_Effect, id) as _effects_client_._effects_;
            _effects_client_._effects_ nextmodel = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_Effect, id + 1) as _effects_client_._effects_;
            id++;
            // A count below the first row's num gives zero for both factors.
            if (curmodel.num <= num)
            {
                while (curmodel != null && nextmodel != null)
                {
                    if (curmodel.num <= num && num < nextmodel.num)
                    {
                        effectScaleFactor = ((float)curmodel.radius) / 100.0f;
                        arroweffectScaleFactor = ((float)curmodel.direction) / 100.0f;
                        break;
                    }
                    curmodel = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_Effect, id) as _effects_client_._effects_;
                    nextmodel = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_Effect, id + 1) as _effects_client_._effects_;
                    id++;
                }
            }
            else
            {
                effectScaleFactor = 0.0f;
                arroweffectScaleFactor = 0.0f ;
            }
            // Covers counts at or past the last row, such as 25 in the example, which the in-loop
            // test cannot match because it needs a following row.
            if (curmodel != null && nextmodel == null)
            {
                effectScaleFactor = ((float)curmodel.radius) / 100.0f;
                arroweffectScaleFactor = ((float)curmodel.direction) / 100.0f;
            }
        }

        //获得相应childnum 的方向指示大小
        private float getArrowDirScaleFactorByPlayerChildNum(int num)
        {
            // Does the same table walk as getEffectScaleFactorByPlayerChildNum but returns only
            // the direction factor.
            float factor = 0.0f;
            uint id = 1;

            _effects_client_._effects_ curmodel = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_Effect, id) as _effects_client_._effects_;
            _effects_client_._effects_ nextmodel = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_Effect, id + 1) as _effects_client_._effects_;
            id++;
            if (curmodel.num <= num)
            {
                while (curmodel != null && nextmodel != null)
                {
                    if (curmodel.num <= num && num < nextmodel.num)
                    {
                        factor = ((float)curmodel.direction) / 100.0f;
                        break;
                    }
                    curmodel = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_Effect, id) as _effects_client_._effects_;
                    nextmodel = Ctx.mInstance.mTableSys.getItem(TableId.eTABLE_Effect, id + 1) as _effects_client_._effects_;
                    id++;
                }
            }
            else
            {
                factor = 0.0f;
            }

            if (curmodel != null && nextmodel == null)
            {
                factor = ((float)curmodel.direction) / 100.0f;
            } 

            return factor;
        }

        //每段角度
        private float[] getEveryAngle(int circlenum)
        {
            // Holds one entry per ring: 360 divided by that ring's point count, so rings of 6 and
            // 12 give 60 and 30 degrees. A circlenum of 1 gives an empty array.
            float[] angles = new float[circlenum - 1];
            for (int i = 0; i < (circlenum - 1); ++i)
            {
                int curcount = getCurNum(i + 1);
                float deltaangle = 360.0f / curcount;
                angles[i] = deltaangle;
            }
            return angles;
        }

        //每个点位置
        private void setPos(ref FormationDataStruct[] positions, int circlenum, float[] angles, float x, float y, int num)
        {
            // Ring r sits at r times PlaneRadius from (x, y), and every ring starts at angle 0.
            // Filling starts at slot 1 and stops once num slots are used, so the outer ring is
            // left partly filled when num is not a full capacity.
            float radius = ExcelManager.param_SnowBallBasic.PlaneRadius;
            int posindex = 1;
            for (int circleindex = 0; circleindex < circlenum - 1; circleindex++)
            {
                int circlecount = getCurNum(circleindex + 1);
                if (posindex >= num)
                {
                    return;
                }
                float preindex = 0;
                for(int index = 0;index < circlecount;++index)
                {
                    float angle = angles[circleindex] * index + preindex;
                    Vector2 pos = UtilMath.ZeroVec2;
                    // Example: with PlaneRadius 1, point 3 of ring 2 at a 30 degree step has angle
                    // 90 and lands at (x, y+2).
                    pos.x = UtilMath.Cos(UtilMath.DegreesToRadians(angle), false) * (circleindex + 1) * radius + x;
                    pos.y = UtilMath.Sin(UtilMath.DegreesToRadians(angle), false) * (circleindex + 1) * radius + y;
                    pos.x = (float)System.Math.Round(pos.x, 2, System.MidpointRounding.ToEven);
                    pos.y = (float)System.Math.Round(pos.y, 2, System.MidpointRounding.ToEven);
                    FormationDataStruct posdata = new FormationDataStruct();
                    posdata.position = pos;
                    // This must run before positions[posindex] is written, because setCurPreIndex
                    // reads the completed inner ring from positions.
                    setCurPreIndex(ref posdata, positions, circleindex + 1, index, posindex);
                    positions[posindex] = posdata;
                    posindex++;
                    if (posindex >= num)
                    {
                        return;
                    }
                }

            }  
        }
        /// <summary>
        /// Links a point to its nearest point on the next ring inward. With 6 then 12 per ring,
        /// point 3 of ring 2 sits in slot 10, so the scan starts at 10-3-6 = 1 and covers slots
        /// 1..6. For ring 1 the previous ring is the one centre slot 0.
        /// </summary>
        public void setCurPreIndex(ref FormationDataStruct curPos, FormationDataStruct[] pos, int circlenum, int curindex, int posindex)
        {
            int preCircleNum = circlenum > 1 ? getCurNum(circlenum - 1) : 1;
            // posindex - curindex is this ring's first slot, and the inner ring's slots end just
            // before it; this depends on the contiguous layout that setPos produces.
            int preStartIndex = posindex - curindex - preCircleNum;
            float mindis = System.Single.MaxValue;
            int minindexin = 0;
            // The strict comparison keeps the lowest slot when distances are equal.
            for (int i = preStartIndex; i < preStartIndex + preCircleNum; ++i)
            {
                float dis = Vector2.Distance(curPos.position, pos[i].position);
                if (mindis > dis)
                {
                    mindis = dis;
                    minindexin = i;
                }
            }
            curPos.preIndex = minindexin;
        }


        /// <summary>
        /// Returns a point at a random angle, at a random whole multiple of 1.2 from (x, y). Each
        /// loop pass overwrites pos, so only the last ring index decides the draw range. For num of
        /// 1 or less the loop never runs and UtilMath.ZeroVec2 is returned, not (x, y).
        /// </summary>
        public Vector2 getPosRandom(float x, float y, int num)
        {
            Vector2 pos = UtilMath.ZeroVec2;
            float dis = 1.2f;
            int circlenum = 0;
            if (num > 1)
            {
                circlenum = getCircleNum(num);
            }
            for (int circleindex = 0; circleindex < circlenum - 1; circleindex++)
            {
                int circlecount = getCurNum(circleindex + 1);
                float angle = UtilMath.RangeRandom(0, 359);
                int randomcircle = UtilMath.RangeRandom(1, circleindex + 1);
                Vector2 posrandom = UtilMath.ZeroVec2;
                posrandom.x = UtilMath.Cos(UtilMath.DegreesToRadians(angle), false) * randomcircle * dis + x;
                posrandom.y = UtilMath.Sin(UtilMath.DegreesToRadians(angle), false) * randomcircle * dis + y;
                posrandom.x = (float)System.Math.Round(posrandom.x, 2, System.MidpointRounding.ToEven);
                posrandom.y = (float)System.Math.Round(posrandom.y, 2, System.MidpointRounding.ToEven);
                pos = posrandom;
            }
            return pos;
        }
    }
}
