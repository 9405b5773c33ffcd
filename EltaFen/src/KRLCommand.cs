using Rhino.Geometry;
using System.Runtime.CompilerServices;



namespace EltaFen
{
    public class KRLCommand
    {
        public string KRLCmd;
        public Plane targetPlane=Plane.Unset;
        public EAValue eAxis=EAValue.Unset;
        public Pos_XYZ_Euler_ZYX_KUKA xYZABC = new Pos_XYZ_Euler_ZYX_KUKA();

        public CommonValues.CmdType KRLCmdType;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public KRLCommand(string cmd, Plane tP, EAValue ea, Pos_XYZ_Euler_ZYX_KUKA xyzabc)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KRLCommand(string cmd)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KRLCommand(string cmd, CommonValues.CmdType cmdType)
        {

        }

    }
}
