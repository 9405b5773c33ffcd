using MyMath;
using MyCore;
using Newtonsoft.Json;
using Rhino.Geometry;
using System.Runtime.CompilerServices;
using MathCommon;

namespace EltaFen
{
    public class LineCommand : MoveCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override JSON_CMD ConvetToJSONCMD(int id)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override RobotCmd DeepCopy()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Point3d GetTCPPosition(RobotCmd previousCmd, double localPercent, Robot6D robot)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual Point3d GetTCPPositionByLocalPercent(RobotCmd previousCmd, double localPercent)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Point3d GetTCPOriginRobotCmd(RobotCmd previousCmd, double localPercent, Robot6D robot)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override RobotSimState GetSimulateStateRobotCmd(RobotCmd previousCmd, double localPercent, Robot6D robot, double time)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Angleof6Axis GetAngleof6AxisFromPreviousCmd(RobotCmd previousCmd, double localPercent)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double GetNeededTimeInSeconds(RobotCmd previousCmd)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return default;
        }
    }
}
