using System.Runtime.CompilerServices;



namespace EltaFen
{
    public class JointOffset
    {
        private readonly uint jointID;
        public uint JointID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.jointID; }
        }
        private readonly MyMath.RigidTransform offsetTF_mm;
        public MyMath.RigidTransform OffsetTF_m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.offsetTF_mm; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JointOffset(uint jointID, in MyMath.RigidTransform offsetTF_mm)
        {
        }
    }
}
