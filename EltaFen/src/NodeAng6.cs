/*
 * Holds one node of a search graph over six-joint angle sets, with two cost values and its own and
 * parent IDs that link it into a tree. The constructor normalizes the given angles but keeps only
 * one number from them, AngleMidOp, derived from the fourth angle. The angle set itself is not
 * stored in the node.
 */
using MyCore;
using MyMath;
using Rhino.FileIO;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Timers;
using static MathCommon.MathG;
using Line = Rhino.Geometry.Line;

namespace EltaFen
{
    /// <summary>
    /// 适合用于6关节机器人的PRM算法，逆解学习数据的搜索空间模型节点
    /// </summary>
    public class NodeAng6
    {
        public double F;	// 中間變數κ
        public double G;	// 距離开始点的参数
        public int ParentID; // Used In Tree
        public int ID;
        /// <summary>
        /// Scaled distance of the fourth angle from ±180, starting from the field's default of 0
        /// before the constructor adds to it.
        /// </summary>
        private double AngleMidOp;
        /// <summary>
        /// 随机空间中的点坐标
        /// </summary>
        /// <param name="ang">[0,1.0f)</param>
        public NodeAng6(Ang6AD ang, double f, double g, int id, int parentID)
        {
            // Runs before the fourth value is read, so the branch below works on the normalized
            // value.
            ang.Normalize();
            this.F = f;
            this.G = g;
            this.ID = id;
            this.ParentID = parentID;
            // Only index 3 does any work, and the other indices pass through. With fewer than four
            // values, AngleMidOp stays 0.
            for (int i = 0; i < ang.Values.Length; i++)
            {
                if (i == 3)
                {
                    if (ang[i] >= 0)
                        AngleMidOp += 180 - ang[i];

                    else
                        AngleMidOp += 180 + ang[i];
                    // The division sits inside the index-3 branch, so it runs once, giving (180 -
                    // |ang[3]|) / 360. For ang[3] = 90 or -90 the sum is 90 and AngleMidOp becomes
                    // 0.25. For 0 it becomes 0.5, and for ±180 it becomes 0.
                    AngleMidOp /= 360.0;
                }
            }
        }
        /// <summary>
        /// 获取NewNode附近满足条件的节点列表
        /// </summary>
        /// <param name="AllNodes"></param>
        /// <param name="k_Max"></param>
        /// <param name="maxRadius"></param>
        /// <returns></returns>
        public List<NodeAng6> GetNeighborNodes(List<NodeAng6> AllNodes, int k_max, double maxRadius)
        {
            return null;

        }

        public List<NodeAng6> GetNeighborNodesWithLocalPlanner(Robot6D robot, List<Point3d> ObsPts, double ObsRadius, List<NodeAng6> AllNodes, int k_max, double maxRadius)
        {
            return null;

        }
        public List<NodeAng6> GetNeighborNodesWithLocalPlanner(Robot6D robot, List<Mesh> ObsMesh, double ObsRadius, List<NodeAng6> AllNodes, int k_max, double maxRadius)
        {
            return null;

        }
        /// <summary>
        /// 获取NewNode附近满足条件的节点列表
        /// </summary>
        /// <param name="AllNodes"></param>
        /// <param name="ObsNodes"></param>
        /// <param name="maxRadius"></param>
        /// <returns></returns>
        public List<NodeAng6> GetNeighborNodes(List<NodeAng6> AllNodes, List<NodeAng6> ObsNodes, int k_Max, double maxRadius)
        {
            return null;
        }

        public bool IsNodes(List<NodeAng6> ns)
        {
            return true;
        }

        public bool IsNode(NodeAng6 g)
        {
            return true;
        }

        public override string ToString()
        {
            return null;
        }
        #region CALCULATION DISTANCE DIRECTORY

        private int FindMinDistance(NodeAng6 a, NodeAng6 b)
        {

            return 0;
        }
        private int FindMinDistance_np(NodeAng6 a, NodeAng6 b)
        {
            return 0;
        }
        private int FindDistanceIndex(NodeAng6 a, NodeAng6 b)
        {
            return 0;
        }
        private int FindDistanceIndex_np(NodeAng6 a, NodeAng6 b)
        {
            return 0;
        }
        #endregion
    }
}
