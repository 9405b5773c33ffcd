// Stand-in for the ABB PC SDK's ABB.Robotics.Controllers.RapidDomain RAPID data types robtarget and jointtarget,
// under the member names 003's callers use.
namespace ABB.Robotics.Controllers.RapidDomain
{
    public struct Pos
    {
        public float X;
        public float Y;
        public float Z;
    }

    /// <summary>Orientation quaternion; Q1 is the scalar part.</summary>
    public struct Orient
    {
        public double Q1;
        public double Q2;
        public double Q3;
        public double Q4;
    }

    public struct RobTarget
    {
        public Pos RobPos;
        public Orient RobOrient;
    }

    public struct RobJoint
    {
        public float rax_1, rax_2, rax_3, rax_4, rax_5, rax_6;
    }

    public struct ExtJoint
    {
        public float eax_a, eax_b, eax_c, eax_d, eax_e, eax_f;
    }

    public struct JointTarget
    {
        public RobJoint RobAx;
        public ExtJoint ExtAx;
    }
}
