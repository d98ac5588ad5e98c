/*
 * Rounds up to a power of two and tests a point against a polygon given through vertex accessors.
 */
using System;

namespace UI.DotNetBaseUI.Utils
{
    public static class MathUtil
    {
        /// <summary>
        /// 不小于value的最小的2的幂
        /// </summary>
        public static int NextPow2(int value)
        {
            int result = 1;
            // Doubles from 1, so any value ≤ 1 gives 1; 100 gives 128 and 64 stays 64.
            while (result < value)
            {
                result <<= 1;
            }
            return result;
        }

        /// <summary>
        /// 判断点是否在多边形内（射线法）
        /// </summary>
        /// <param name="x">点的X坐标</param>
        /// <param name="y">点的Y坐标</param>
        /// <param name="getX">取第i个顶点的X坐标</param>
        /// <param name="getY">取第i个顶点的Y坐标</param>
        /// <param name="count">顶点数量</param>
        public static bool PointInPolygon(double x, double y, Func<int, double> getX, Func<int, double> getY, int count)
        {
            bool inside = false;
            // j trails i, starting at the last vertex, so the closing edge is tested too.
            for (int i = 0, j = count - 1; i < count; j = i++)
            {
                double xi = getX(i), yi = getY(i);
                double xj = getX(j), yj = getY(j);
                // Toggles for each edge that straddles the line through y and crosses it right of
                // x; straddling means yi ≠ yj, so there is no division by zero.
                if ((yi > y) != (yj > y) && x < (xj - xi) * (y - yi) / (yj - yi) + xi)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}
