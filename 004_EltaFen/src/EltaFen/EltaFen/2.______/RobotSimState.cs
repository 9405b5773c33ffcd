using FUCore;
using FUMath;
using Rhino.Geometry;
using System.Collections.Generic;

namespace EltaFen
{
    public class RobotSimState
    {
        public MathCommon.Angleof6Axis Angle1to6;
        public Plane RealTCP;
        public Plane RealRootPlane;
        public EAValue EAxisValue;
        public bool IsTargetCmdLineCmd;
        public List<int> UnreachableIndexList;

        public double CurrentTime;

        public RobotSimState(MathCommon.Angleof6Axis angleof6Axis, Plane realTCP,EAValue eaxisValue, Plane realRootPlane,bool isTargetCmdLine,double time)
        {
            this.Angle1to6 = angleof6Axis.DeepCopy();
            this.RealTCP = realTCP;
            this.EAxisValue = eaxisValue;
            this.RealRootPlane = realRootPlane;
            this.IsTargetCmdLineCmd = isTargetCmdLine;
            this.CurrentTime = time;
        }
    }
}
