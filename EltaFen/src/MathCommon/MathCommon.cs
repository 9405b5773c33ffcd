using System.Linq;
using MyCore;

namespace MathCommon
{
    /// <summary>
    /// Angles of the six axes of a 6-axis robot [rad], with the robot's pose state (configuration) and the
    /// turn-compare values the angle commands carry. One Angleof6Axis is one joint value of a JointValueGroup.
    /// </summary>
    public class Angleof6Axis : Joint_Value
    {
        /// <summary>
        /// The six joint angles in radians; public fields, so any caller can change them in place.
        /// </summary>
        public double Ax1, Ax2, Ax3, Ax4, Ax5, Ax6;

        public int RobotState { get; set; }
        public int RotateCompare { get; private set; }
        public int StateCompare { get; private set; }

        /// <summary>
        /// The pose state and both compare values stay 0 with this constructor.
        /// </summary>
        public Angleof6Axis(double ax1, double ax2, double ax3, double ax4, double ax5, double ax6) : base(0)
        {
            Ax1 = ax1; Ax2 = ax2; Ax3 = ax3; Ax4 = ax4; Ax5 = ax5; Ax6 = ax6;
        }

        public Angleof6Axis(double ax1, double ax2, double ax3, double ax4, double ax5, double ax6, int robotState, int rotateCompare, int stateCompare)
            : this(ax1, ax2, ax3, ax4, ax5, ax6)
        {
            RobotState = robotState;
            RotateCompare = rotateCompare;
            StateCompare = stateCompare;
        }

        /// <summary>
        /// A new array on every read, so the arithmetic below never writes back into this instance.
        /// </summary>
        private double[] Values => new[] { Ax1, Ax2, Ax3, Ax4, Ax5, Ax6 };

        /// <summary>
        /// Every result keeps this instance's pose state and compare values; v must hold at least
        /// six values.
        /// </summary>
        private Angleof6Axis With(double[] v) => new Angleof6Axis(v[0], v[1], v[2], v[3], v[4], v[5], RobotState, RotateCompare, StateCompare);

        public void SetRotateCompare(int rotateCompare) { RotateCompare = rotateCompare; }

        public void SetStateCompare(int stateCompare) { StateCompare = stateCompare; }

        public object Clone() => DeepCopy();

        public Angleof6Axis DeepCopy() => With(Values);

        /// <summary>
        /// Adds axis by axis. The other operand's pose state and compare values are dropped.
        /// </summary>
        public Angleof6Axis Add(Angleof6Axis other) => With(Values.Zip(other.Values, (a, b) => a + b).ToArray());

        public Angleof6Axis MultiplyBy(double factor) => With(Values.Select(a => a * factor).ToArray());

        public Angleof6Axis Inverse() => MultiplyBy(-1.0);

        public Angleof6Axis Abs() => With(Values.Select(System.Math.Abs).ToArray());

        /// <summary>
        /// a − b keeps a's pose state and compare values. Example: Ax1 0.5 − 0.2 gives 0.3.
        /// </summary>
        public static Angleof6Axis operator -(Angleof6Axis a, Angleof6Axis b) => a.Add(b.Inverse());

        /// <summary>Euclidean length of the six angles [rad]</summary>
        public double Length => System.Math.Sqrt(Values.Sum(a => a * a));

        /// <summary>The six angles [rad] separated by spaces</summary>
        public string ToStringSpace_m() => string.Join(" ", Values);

        /// <summary>The pose state the angles carry (a getter: its callers read RobotState and the compare values after it)</summary>
        public int GetRobotState() => RobotState;

        /// <summary>The pose-state compare value the angles carry (a getter like GetRobotState: its caller reads the angles after it)</summary>
        public int GetStateCompare() => StateCompare;

        public override void SetValue(double value_deg_mm) { throw new System.NotImplementedException(); }

        public override Joint_Value GetCopy() => DeepCopy();

        public override double Value_mm_deg => throw new System.NotImplementedException();

        /// <summary>
        /// Prints degrees although the fields hold radians: Ax1 = π/2 prints 90.
        /// </summary>
        public override string ToString() => "Angleof6Axis[deg]: " + string.Join(", ", Values.Select(a => a * 180.0 / System.Math.PI));
    }

    public class Angleof6Limit
    {
    }

    public static class Math
    {
        /// <summary>
        /// Example: 90 gives π/2 ≈ 1.5708.
        /// </summary>
        public static double DegreeToRadian(double deg) => deg * System.Math.PI / 180.0;
    }

    public static class MathG
    {
    }
}
