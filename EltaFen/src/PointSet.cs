/*
 * Groups points that share one radius. The membership checks shown return false for any input and
 * leave the ref id unchanged.
 */
using Rhino.Geometry;
using System.Collections.Generic;

namespace EltaFen
{
    public class PointSet
    {

        public List<Point3d> Points;
        //由点位组成的区域
        public double Radius; //点位的直径范围，不可自己去更改，否则将无法识别该点位组中的某个点

        /// <summary>
        /// Starts with an empty point list. The second constructor also seeds the list with one
        /// point.
        /// </summary>
        public PointSet(double radius)
        {
            this.Points = new List<Point3d>();//初始化
            this.Radius =radius;
        }

        public PointSet(Point3d p, double radius)
        {
            this.Points = new List<Point3d>();//初始化
            this.Radius = radius;
            this.Points.Add(p);
        }

        /// <summary>
        /// 判断一个点是否在该点位组内
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool IsSameSet(Point3d p)
        {
            return false;
        }

        /// <summary>
        /// Returns null, and the wrapper type passes this text on as its own string.
        /// </summary>
        public override string ToString()
        {
            return null;
        }

        /// <summary>
        /// 判断一个点位组是否在给定的点位组Tree中，
        /// </summary>
        /// <param name="ptset"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static bool IsInPointSetList(List<PointSet> ptset,Point3d p,ref int id)
        {
            return false;
        }

    }
}
