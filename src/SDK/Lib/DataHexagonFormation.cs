/*
 * Lays out up to num points in concentric hexagonal rings. Index 0 is the centre, and ring i (for
 * i ≥ 2) holds 6·(i−1) points, walked from the +x corner through six sides with neighbours 2a =
 * 1.1 apart. Ring coordinates are built from a and i alone, so x and y place only point 0. Each
 * ring point also stores preIndex, the nearest point in the ring inside it, which links every
 * point back to the centre.
 */
using UnityEngine;
using System;

namespace SDK.Lib
{
    public class HexagonFormation
    {
        public HexagonFormation()
        {

        }

        public void initPos(ref FormationDataStruct[] pos, float x, float y, int num)
        {
            FormationDataStruct data = new FormationDataStruct();
            data.position.x = x;
            data.position.y = y;
            pos[0] = data;
            // With num ≤ 1, only the centre is written. The caller's array must hold at least num
            // slots.
            if (num > 1)
            {
                int circlenum = getCircleNum(num);

                setPos(ref pos, circlenum, x, y, num);
            }
        }

        //一圈有几个点
        private int getPlaneNumByCircle(int circle)
        {
            //第i圈有（6*i-6）个点，如果是第0个点，那么距离等于1*a;
            if (circle == 1)
            {
                // Ring 1 is the centre point on its own.
                return 1;
            }
            return 6 * (circle - 1);
        }

        //根据一共有多少个点，得到几圈
        private int getCircleNum(int num)
        {
            int circlenum = 1;
            int totalPlanenum = 1;
            // Adds rings until the running total covers num. For num = 13, ring 2 brings the total
            // to 7 and ring 3 to 19, so the result is 3. For num = 7 the result is 2.
            do
            {
                circlenum++;
                totalPlanenum += getPlaneNumByCircle(circlenum);
            } while (totalPlanenum < num);

            return circlenum;
        }
        //x,y表示中心点的正常值，默认值为(0,0)
        private void setPos(ref FormationDataStruct[] positions, int circlenum, float x, float y, int num)
        {
            // Corner k of ring i lies 2a·(i−1) from the centre. Each side is stepped in multiples
            // of 2a along the side's direction.
            float a = 0.55f;     //a表示六边形的边长
            int index = 1;       //表示positions数组中第几个
            for (int i = 2; i <= circlenum; i++)
            {
                //从第0点开始标记的，分别为：正x -> 第0点； 由正x顺时针转60度 -> 第1点; 以此类推..
                int[] list = { 0, (i - 1), 2 * (i - 1), 3 * (i - 1), 4 * (i - 1), 5 * (i - 1) };

                //每个角的点坐标
                Vector2[] arr = { new Vector2(2 * a * (i - 1), 0),
                             new Vector2( a * (i - 1), UtilMath.Sqrt(3) * a * (i - 1)),
                            new Vector2(-a * (i - 1), UtilMath.Sqrt(3) * a * (i - 1)),
                            new Vector2(-2 * a * (i - 1), 0),
                            new Vector2(-a * (i - 1), -UtilMath.Sqrt(3) * a * (i - 1)),
                            new Vector2( a * (i - 1), -UtilMath.Sqrt(3) * a * (i - 1))
                        };

                // Stops once num points are placed, even partway through a ring.
                if (index >= num) return;

                int n = 0;
                int m = getPlaneNumByCircle(i);
                while (n < m)
                {
                    Vector2 vec = UtilMath.ZeroVec2;
                    if (n >= list[0] && n < list[1])
                    {
                        //position[0]
                        int n1 = n - list[0];
                        // On ring 2 each side has one point, the corner itself: (1.1, 0), (0.55,
                        // 0.95), (-0.55, 0.95), (-1.1, 0), (-0.55, -0.95) and (0.55, -0.95).
                        vec = new Vector2(arr[0].x - a * n1, arr[0].y + UtilMath.Sqrt(3) * a * n1);
                    }
                    else if (n >= list[1] && n < list[2])
                    {
                        //position[1]
                        int n1 = n - list[1];
                        vec = new Vector2(arr[1].x - 2 * a * n1, arr[1].y);
                    }
                    else if (n >= list[2] && n < list[3])
                    {
                        //position[2]
                        int n1 = n - list[2];
                        vec = new Vector2(arr[2].x - a * n1, arr[2].y - UtilMath.Sqrt(3) * a * n1);
                    }
                    else if (n >= list[3] && n < list[4])
                    {
                        //position[3]
                        int n1 = n - list[3];
                        vec = new Vector2(arr[3].x + a * n1, arr[3].y - UtilMath.Sqrt(3) * a * n1);
                    }
                    else if (n >= list[4] && n < list[5])
                    {
                        //position[4]
                        int n1 = n - list[4];
                        vec = new Vector2(arr[4].x + 2 * a * n1, arr[5].y);
                    }
                    else
                    {
                        //position[5]
                        int n1 = n - list[5];
                        vec = new Vector2(arr[5].x + a * n1, arr[5].y + UtilMath.Sqrt(3) * a * n1);
                    }

                    // Banker's rounding to two decimals, so √3·0.55 ≈ 0.9526 is stored as 0.95.
                    vec.x = (float)Math.Round(vec.x, 2, MidpointRounding.ToEven);
                    vec.y = (float)Math.Round(vec.y, 2, MidpointRounding.ToEven);
                    FormationDataStruct data = new FormationDataStruct();
                    data.position = vec;
                    positions[index] = data;

                    //记录前一个index
                    setCurPreIndex(ref data, positions, i, n, index);

                    index++;
                    n++;
                    if (index >= num) return;
                }

            }

        }

        //一一对应关系: 当前点 -> 前一个点
        public void setCurPreIndex(ref FormationDataStruct curPos, FormationDataStruct[] pos, int circlenum, int curindex, int posindex)
        {
            //前一圈固定有n个点
            int prenum = getPlaneNumByCircle(circlenum - 1);
            //与当前点位置相对应的index
            int preindex = posindex - curindex - prenum;
            float dis = float.MaxValue;
            int tempIndex = 0;
            for (int i = preindex; i < (preindex + prenum); i++)
            {
                float tempdis = Vector2.Distance(curPos.position, pos[i].position);
                // The strict comparison keeps the lowest index when two inner points are equally
                // near.
                if (dis > tempdis)
                {
                    dis = tempdis;
                    tempIndex = i;
                }
            }
            curPos.preIndex = tempIndex;
        }

    }

    /// <summary>
    /// A reference type, so every holder of an entry shares the same instance. A preIndex of -1
    /// marks a point with no predecessor, which is the centre.
    /// </summary>
    public class FormationDataStruct
    {
        public Vector2 position = Vector2.zero;
        public int preIndex = -1;
    }
}
