using MyMath;
using Newtonsoft.Json;

namespace MyCore
{
    public abstract class CMD_Mov_TP : CMD_Movement
    {
        private Pose poseArgument;
        public Pose TargetPose
        {
            get => poseArgument;
            set => poseArgument = value;
        }

        public virtual Angle6Radian GetAngleInRadiusElementFromTCP(PureRobot Robot, Frame ToolFrame, Frame realroot, Frame realtcp, int poseid)
        {
            var trans = realroot * ToolFrame;
            var M = ((Frame)trans).RigidInverse * realtcp;
            return IKFromTFRigid(Robot, M, poseid);
        }

        public virtual Angle6Radian IKFromTFRigid(PureRobot Robot, RigidTransform M, int poseid)
        {
            return Robot.GetIKFromTF(M, poseid);
        }
    }
}
