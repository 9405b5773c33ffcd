/*
 * Holds a command string and its CmdType, with an optional target plane, EAValue and
 * Pos_XYZ_Euler_ZYX_KUKA value.
 */
using Rhino.Geometry;



namespace EltaFen
{
    public class KRLCommand
    {
        public string KRLCmd;
        /// <summary>
        /// targetPlane and eAxis start as Unset, so constructors that take only the string leave
        /// them marked as not set.
        /// </summary>
        public Plane targetPlane=Plane.Unset;
        public EAValue eAxis=EAValue.Unset;
        public Pos_XYZ_Euler_ZYX_KUKA xYZABC = new Pos_XYZ_Euler_ZYX_KUKA();

        public CommonValues.CmdType KRLCmdType;


        public KRLCommand(string cmd, Plane targetPlane, EAValue eAxis, Pos_XYZ_Euler_ZYX_KUKA xyzabc)
        {

        }
        public KRLCommand(string cmd)
        {

        }
        public KRLCommand(string cmd, CommonValues.CmdType cmdType)
        {

        }

    }
}
