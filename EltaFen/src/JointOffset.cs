


/*
 * Links an unsigned joint id with a MyMath.RigidTransform offset. Both fields are readonly and
 * exposed only through getters, so an instance cannot change after construction.
 */
namespace EltaFen
{
    public class JointOffset
    {
        private readonly uint jointID;
        public uint JointID
        {
            get { return this.jointID; }
        }
        private readonly MyMath.RigidTransform offsetTF_mm;
        public MyMath.RigidTransform OffsetTF_m
        {
            get { return this.offsetTF_mm; }
        }
        public JointOffset(uint jointID, in MyMath.RigidTransform offsetTF_mm)
        {
        }
    }
}
