using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MyCore;
using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// A joint of an ArmXD: the screw joint of MyMath with its id, DH angles and current value.
    /// Type 'R' revolute [rad], 'T' prismatic [m], '0' virtual (a placeholder that never moves).
    /// </summary>
    public class RobotJoint : MyMath.RobotJoint
    {
        public char _type;

        /// <summary>Joint id (index of the joint in the arm's joint value group)</summary>
        public int J { get; }

        /// <summary>DH angles of the joint [deg]</summary>
        public DHParameter DHParam { get; }

        /// <summary>The joint's current transform (DH rotation for the current value)</summary>
        public Transform DHM { get; set; }

        /// <summary>The joint's current value</summary>
        public JointAngle JointValue { get; } = new JointAngle();

        public int ShowToUserID => J;

        /// <summary>
        /// The default joint has id 0, zero DH angles and type '0', so it is virtual and its value
        /// stays 0.
        /// </summary>
        public RobotJoint() : this(0, 0, 0, '0') { }

        /// <summary>
        /// Limits default to NaN. Every comparison with NaN is false, so a joint built without
        /// limits never shows as out of limit in ArmXD.CheckOutOfLimit.
        /// </summary>
        public RobotJoint(int j, double alpha_deg, double beta_deg, char type = 'R', float bottomlimit_mm_deg = float.NaN, float uplimit_mm_deg = float.NaN)
            : base(0, 0, 1, 0, 0, 0, bottomlimit_mm_deg, uplimit_mm_deg)
        {
            J = j;
            _type = type;
            DHParam = new DHParameter(alpha_deg, beta_deg);
            // Applying 0 here gives DHM a valid transform from the start.
            ApplyValue(0);
        }

        public bool IsVirtual() => _type == '0';

        /// <summary>A joint with the same values, not shared with this one</summary>
        public RobotJoint Copy()
        {
            RobotJoint copy = new RobotJoint(J, DHParam.Alpha, DHParam.Beta, _type, Bottomlimit_mm_deg, Uplimit_mm_deg);
            // The copy gets the current value through ApplyValue, so its DHM matches that value
            // too.
            copy.ApplyValue(JointValue.Angle);
            return copy;
        }

        /// <summary>Applies a joint value [rad] (virtual joints stay at 0) and updates the joint transform</summary>
        public void ApplyValue(double value_m_rad)
        {
            // A virtual joint ignores the value given and keeps 0.
            JointValue.Angle = IsVirtual() ? 0 : value_m_rad;
            // The rotation angle in degrees is 90 - Beta + value·180/π, with Alpha as the second
            // angle. For example, Beta 90 and value π/2 give 0 + 90 = 90 deg.
            DHM = TFMaker.Generate(Transform.Identity, 90.0 - DHParam.Beta + JointValue.Angle * 180.0 / Math.PI, DHParam.Alpha);
        }
    }

    public class DHParameter
    {
        public double Alpha { get; }
        public double Beta { get; }
        public DHParameter(double alpha_deg, double beta_deg) { Alpha = alpha_deg; Beta = beta_deg; }
    }

    public class JointAngle
    {
        /// <summary>[rad] (or [m] for a prismatic joint)</summary>
        public double Angle;
    }

    /// <summary>
    /// The joint value of one arm joint in a JointValueGroup: value in rad (or m), joint id and limits in deg (mm).
    /// </summary>
    public class ArmJoint_Value : Joint_Value
    {
        public int J { get; }
        public double NegLimit { get; }
        public double PosLimit { get; }

        public ArmJoint_Value(int j, double value_m_rad, double negLimit_mm_deg, double posLimit_mm_deg) : base(value_m_rad)
        {
            J = j;
            NegLimit = negLimit_mm_deg;
            PosLimit = posLimit_mm_deg;
        }

        /// <summary>
        /// The same 180/π factor applies to every joint type, so 1.0 gives 57.2958.
        /// </summary>
        public override double Value_mm_deg => Value_m_rad * 180.0 / Math.PI;

        public override void SetValue(double value_deg_mm) { Value_m_rad = value_deg_mm * Math.PI / 180.0; }

        public override Joint_Value GetCopy() => new ArmJoint_Value(J, Value_m_rad, NegLimit, PosLimit);

        /// <summary>
        /// Linear in rad: localpercent 0 gives prejoint's value and 1 gives this one, so pre 0,
        /// this 1 and 0.25 give 0.25. Id and limits come from this joint.
        /// </summary>
        public override Joint_Value GetInterpolateJoint(Joint_Value prejoint, double localpercent)
            => new ArmJoint_Value(J, prejoint.Value_m_rad + (Value_m_rad - prejoint.Value_m_rad) * localpercent, NegLimit, PosLimit);

        /// <summary>
        /// Signed and unwrapped: 3.1 - (-3.1) = 6.2 rad, not the short way round.
        /// </summary>
        public override double GetDifference(Joint_Value prejoint) => Value_m_rad - prejoint.Value_m_rad;

        /// <summary>Value [deg or mm]</summary>
        public double V { get => Value_mm_deg; set => SetValue(value); }

        /// <summary>Brings an angle into [-180, 180] deg</summary>
        public void Symmetry()
        {
            // Math.Round rounds halves to even. 190 gives 190 - 360 = -170; 540 gives 540 - 720 =
            // -180; -540 gives -540 + 720 = 180. Both ends of the range can come out.
            V = V - 360.0 * Math.Round(V / 360.0);
        }

        public override string ToString() => "J" + J + ":" + Value_mm_deg;
    }

    /// <summary>
    /// The joints of an ArmXD in order.
    /// </summary>
    public class RobotJointGroup : IEnumerable<RobotJoint>
    {
        private readonly List<RobotJoint> joints;

        /// <summary>
        /// A null list gives an empty group. A given list is kept, not copied, so changes made
        /// through the group show in the caller's list.
        /// </summary>
        public RobotJointGroup(List<RobotJoint> joints) { this.joints = joints ?? new List<RobotJoint>(); }

        public static implicit operator RobotJointGroup(List<RobotJoint> joints) => new RobotJointGroup(joints);

        /// <summary>The current values of the joints</summary>
        public static implicit operator List<Joint_Value>(RobotJointGroup group)
            => group.joints.Select(s => (Joint_Value)new ArmJoint_Value(s.J, s.JointValue.Angle, s.Bottomlimit_mm_deg, s.Uplimit_mm_deg)).ToList();

        public List<RobotJoint> List => joints;

        public int Count => joints.Count;

        public RobotJoint this[int i] => joints[i];

        public RobotJoint get(int i) => joints[i];

        public List<RobotJoint> get() => joints;

        /// <summary>Index of the joint whose id is J (-1 when none)</summary>
        public int IndexOf(int J) => joints.FindIndex(s => s.J == J);

        /// <summary>Sets each joint to its value [rad] in the group</summary>
        public void ConvertJointValueGroupToCurrentJointGroup(JointValueGroup jp)
        {
            // Pairs by position, not by id, and stops at the shorter of the two, so extra entries
            // on either side are left alone.
            for (int i = 0; i < joints.Count && i < jp.Count; i++) joints[i].ApplyValue(jp[i].Value_m_rad);
        }

        public IEnumerator<RobotJoint> GetEnumerator() => joints.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => joints.GetEnumerator();
    }

    /// <summary>
    /// The JointValueGroup forms ArmXD uses (the group is MyCore's).
    /// Layout of an arm's group: [0],[1] root and column axes, [2..7] the six arm joints, [8],[9] gantry and end axes.
    /// </summary>
    public static class JointValueGroupForms
    {
        public static JointValueGroup Clone(this JointValueGroup jvg) => jvg.GetCopy();

        /// <summary>The value of the joint with id J</summary>
        public static Joint_Value GetJointValue(this JointValueGroup jvg, int J)
            => jvg.JointValueList.FirstOrDefault(v => v is ArmJoint_Value a && a.J == J) ?? jvg[J];

        /// <summary>Sets the value [deg or mm] of the joint with id J</summary>
        public static void SetJointValue(this JointValueGroup jvg, int J, double value_mm_deg) => jvg.GetJointValue(J).SetValue(value_mm_deg);

        public static void Clear(this JointValueGroup jvg) => jvg.JointValueList.Clear();

        /// <summary>Adds a value [deg or mm] for the joint</summary>
        public static void AddJointValue(this JointValueGroup jvg, double value_mm_deg, RobotJoint joint)
            => jvg.JointValueList.Add(new ArmJoint_Value(joint.J, value_mm_deg * Math.PI / 180.0, joint.Bottomlimit_mm_deg, joint.Uplimit_mm_deg));

        /// <summary>The six arm joints [rad] as a 6x1 matrix</summary>
        public static Matrix ToMatrix_ArmJoints_rad(this JointValueGroup jvg)
        {
            Matrix theta = new Matrix(6, 1);
            // The six arm joints sit at positions 2 to 7, so the group needs at least eight
            // values.
            for (int i = 0; i < 6; i++) theta[i, 0] = jvg.JointValueList[i + 2].Value_m_rad;
            return theta;
        }

        /// <summary>
        /// A copy with the six arm joints set from theta [rad] and, when given, the fixed axes (root, column, gantry, end) [deg or mm]
        /// </summary>
        public static JointValueGroup ConvertFromMatrix(this JointValueGroup jvg, Matrix theta, List<double> fixed_values_mm_deg)
        {
            // Works on a copy, so jvg keeps its values. With null fixed values, only positions 2
            // to 7 differ from jvg.
            JointValueGroup result = jvg.GetCopy();
            for (int i = 0; i < 6; i++) result.JointValueList[i + 2].Value_m_rad = theta[i, 0];
            return fixed_values_mm_deg == null ? result : result + result.WithFixedValues(fixed_values_mm_deg);
        }
    }

    public static class TransformForms
    {
        /// <summary>
        /// The translation column of the 4x4, narrowed to float.
        /// </summary>
        public static MyMath.Vec3f GetTranslation(this Transform t) => new MyMath.Vec3f((float)t.M03, (float)t.M13, (float)t.M23);
    }
}
