using MyMath;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyCore
{
    /// <summary>
    /// six joint angles in radians
    /// </summary>
    public class Angle6Radian
    {
        public float[] Values;
        /// <summary>robot the angles belong to (set by its inverse kinematics)</summary>
        public PureRobot Robot;

        public Angle6Radian() : this(new float[6])
        {
        }

        public Angle6Radian(float[] values)
        {
            this.Values = values;
        }

        /// <summary>
        /// Compares raw values with no 2π wrap; both sets need at least six values.
        /// </summary>
        public static float GetMaximalAngleDelta(Angle6Radian a, Angle6Radian b)
        {
            float max = 0;
            for (int i = 0; i < 6; i++)
                max = Math.Max(max, Math.Abs(a.Values[i] - b.Values[i]));
            return max;
        }

        /// <summary>
        /// the equivalent angle sets with every joint inside (-2π, 2π); the first one has every joint in [-π, π]
        /// </summary>
        public List<Angle6Radian> GetMinimumAngs()
        {
            List<Angle6Radian> res = new List<Angle6Radian>();
            // 64 = 2^6 masks, one for each subset of joints moved by 2π. Mask 0 is the plain [-π,
            // π] set.
            for (int mask = 0; mask < 64; mask++)
                res.Add(MinimumAng(mask));
            return res;
        }

        /// <summary>the set GetMinimumAngs lists at index mask: joint i in [-π, π], moved by 2π to the other sign where bit i of mask is set</summary>
        private Angle6Radian MinimumAng(int mask)
        {
            float[] a = new float[6];
            for (int i = 0; i < 6; i++)
            {
                // IEEERemainder maps into [-π, π]; for example 4 rad gives 4 − 2π ≈ -2.283.
                a[i] = (float)Math.IEEERemainder(Values[i], 2 * Math.PI);
                if ((mask >> i & 1) == 1)
                    a[i] += (float)(a[i] > 0 ? -2 * Math.PI : 2 * Math.PI);
            }
            // Robot is carried along so GetPoseType and the degree conversion still have a robot.
            return new Angle6Radian(a) { Robot = Robot };
        }

        public List<Angle6Radian> GetMinimumAngs(GeneralLimit[] limit)
        {
            // Limits are compared in radians against each candidate, so limit needs at least six
            // entries.
            return GetMinimumAngs().FindAll(x => x.IsInsideLimit(limit));
        }

        public void GetMinimumAng(int index, out Angle6Radian ang)
        {
            // Only masks 0..63 exist.
            if (index < 0 || index >= 64) throw new ArgumentOutOfRangeException(nameof(index));
            ang = MinimumAng(index);
        }

        public bool IsInsideLimit(GeneralLimit[] limit)
        {
            for (int i = 0; i < 6; i++)
                if (Values[i] < limit[i].BottomLimit || Values[i] > limit[i].TopLimit)
                    return false;
            return true;
        }

        public float GetLength(Angle6Radian other)
        {
            // Euclidean distance over the raw values; angles that differ by 2π count as far apart.
            return (float)Math.Sqrt(Values.Select((x, i) => (x - other.Values[i]) * (x - other.Values[i])).Sum());
        }

        public string GetPoseType()
        {
            // Needs Robot to be set; with a null Robot this throws NullReferenceException.
            return Robot.GetBasicRobotPoseTypes()[Robot.CalcPoseConfig(this)];
        }

        /// <summary>
        /// the arm's four solutions (pose ids 0..3, wrist not flipped) for the A6 frame targetflange in the robot's base
        /// </summary>
        public static List<Angle6Radian> GetFourAng6ARadSolutions(Frame targetflange, PureRobot robot)
        {
            // Take(4) runs before the null filter, so a missing solution shortens the list. List
            // positions then no longer match pose ids.
            return robot.GetIKSolutions(targetflange, robot.A6ToFlangeTFRigid).Take(4).Where(x => x != null).ToList();
        }

        public static explicit operator Angle6Degree(Angle6Radian r)
        {
            // Float conversion, for example π rad gives 180°. Robot is passed along.
            return new Angle6Degree(r.Robot, r.Values.Select(x => (float)(x * 180 / Math.PI)).ToArray());
        }

        /// <summary>
        /// Orders sets by distance to prev, so sorting puts the closest set first.
        /// </summary>
        public class Ang6ARadLengthComparer : IComparer<Angle6Radian>
        {
            private readonly Angle6Radian prev;

            public Ang6ARadLengthComparer(Angle6Radian prev)
            {
                this.prev = prev;
            }

            public int Compare(Angle6Radian x, Angle6Radian y)
            {
                return x.GetLength(prev).CompareTo(y.GetLength(prev));
            }
        }
    }

    /// <summary>
    /// six joint angles in degrees of a robot
    /// </summary>
    public class Angle6Degree
    {
        public float[] Values;
        public PureRobot Robot;

        public Angle6Degree(PureRobot robot, params float[] values)
        {
            Robot = robot;
            this.Values = values;
        }

        public Angle6Radian ToRadian()
        {
            // For example 90° gives ≈ 1.5708 rad in float precision. Robot is kept.
            return new Angle6Radian(Values.Select(x => (float)(x * Math.PI / 180)).ToArray()) { Robot = Robot };
        }

        /// <summary>A6 frame (before the A6-to-flange offset) in the robot's base</summary>
        public Frame FlangeFrame => Robot.GetA6Frame(ToRadian());
    }

    /// <summary>
    /// six axis values
    /// </summary>
    public class Ang
    {
        public double Ax1, Ax2, Ax3, Ax4, Ax5, Ax6;

        public Ang(double ax1, double ax2, double ax3, double ax4, double ax5, double ax6)
        {
            Ax1 = ax1; Ax2 = ax2; Ax3 = ax3; Ax4 = ax4; Ax5 = ax5; Ax6 = ax6;
        }

        public int LenOfAng => 6;
    }

    /// <summary>
    /// per-axis compensation [rad] added to a solved joint set
    /// </summary>
    public class Ang6EC : Ang
    {
        public Ang6EC(double ax1, double ax2, double ax3, double ax4, double ax5, double ax6) : base(ax1, ax2, ax3, ax4, ax5, ax6)
        {
        }
    }
}
