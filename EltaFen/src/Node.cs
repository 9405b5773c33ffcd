/*
 * Holds one node of a search graph over points: its position, two cost values, and its own ID and
 * its parent's ID. The constructor copies all five values as given, without checks, so keeping the
 * point within the documented [0,1.0) range is left to callers.
 */
using MyCore;
using MyMath;
using Rhino.FileIO;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Timers;
using static MathCommon.MathG;
using Line = Rhino.Geometry.Line;

namespace EltaFen
{
    /// <summary>
    /// 适合用于6关节机器人的PRM算法，逆解学习数据的搜索空间模型节点
    /// </summary>
    public class Node
    {
        public Point3d Pt;  // 唯一的关键数据
        public double F;	// 中間變數κ
        public double G;	// 距離开始点的参数
        /// <summary>
        /// Holds the parent's ID rather than a reference, so walking a path back toward its start
        /// takes a lookup by ID in the node list.
        /// </summary>
        public int ParentID; // Used In Tree
        public int ID;
        /// <summary>
        /// 随机空间中的点坐标
        /// </summary>
        /// <param name="p">[0,1.0f)</param>
        public Node(Point3d p, double f, double g, int id, int parentID)
        {
            this.Pt = p;
            this.F = f;
            this.G = g;
            this.ID = id;
            this.ParentID = parentID;
        }
        /// <summary>
        /// 获取NewNode附近满足条件的节点列表
        /// </summary>
        /// <param name="AllNodes"></param>
        /// <param name="k_Max"></param>
        /// <param name="maxRadius"></param>
        /// <returns></returns>
        public List<Node> GetNeighborNodes(List<Node> AllNodes, int k_Max, double maxRadius)
        {
            return null;
        }
        public List<Node> GetNeighborNodes(List<Node> AllNodes, List<Node> ObsNodes, int k_Max, double maxRadius)
        {
            return null;
        }

        public bool IsNodes(List<Node> ns)
        {
            return true;
        }

        public bool IsNode(Node g)
        {
            return true;
        }

        public override string ToString()
        {
            return null;
        }
        private int FindMinDistance(Node a, Node b)
        {
            return 0;
        }
        private int FindMinDistance_np(Node a, Node b)
        {
            return 0;
        }
    }
}
